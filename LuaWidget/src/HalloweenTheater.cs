/*
 * Shows one randomly chosen ghost among the child GhostModel objects and plays a random click
 * animation on it when a tap hits scene or character physics. Each pick deactivates the other
 * ghosts, keeps the chosen ghost's Animator in _Animator for OnTap, and has that ghost pick its
 * own visible renderer. Picks happen on Start, on every enable and before each Play.
 */
using Moments;

using UnityEngine;

/*
 万圣节Ghost
 */
public class HalloweenTheater : TheaterMovable
{
    //鬼动作状态机
    private Animator _Animator;
    GhostModel[] ghostList;

    private string[] animationNames = new string[3]
            {
                "click1",
                "click2",
                "click3",
            };

    void Start()
    {
        ghostList = gameObject.GetComponentsInChildren<GhostModel>(true);
        OnRandowShow();
    }

    void OnRandowShow()
    {
        if (null == ghostList)
        {
            return;
        }

        //随机出一个下标
        int randomIndex = Random.Range(0, ghostList.Length);
        for (int i = 0; i < ghostList.Length; i++)
        {
            GhostModel ghost = ghostList[i];
            if (i == randomIndex)
            {
                ghost.gameObject.SetActive(true);
                // _Animator is only set here, so a tap before the first pick, or on a ghost
                // without an Animator, plays nothing.
                _Animator = ghost.gameObject.GetComponent<Animator>();
                ghost.OnRandowShow();
            }
            else
            {
                ghost.gameObject.SetActive(false);
            }
        }
    }

    protected override void OnEnable()
    {
        OnRandowShow();
    }

    public override void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item = null)
    {
        OnRandowShow();
        base.Play(container, item);
    }

    public override void OnTap(TapGesture gesture, Camera cam)
    {

        RaycastHit hit;
        hit = new RaycastHit();

        string[] mask = new string[2] { "ScenePhysics", "CharacterPhysics" };
        LayerMask layerMask = LayerMask.GetMask(mask);

        bool isHit = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, layerMask);

        if (isHit && null != _Animator)
        {
            {
                // Random.Range with int bounds excludes the upper bound, so the index is 0, 1 or
                // 2.
                string ani = animationNames[Random.Range(0, animationNames.Length)];
                _Animator.Play("Base Layer." + ani);
            }
        }
    }
}
