/*
 * Adds the shared navigation bar to a screen. Awake takes the prefab from GlobalPrefabs, and Start
 * instantiates it, parents it under the nearest UIPanel above this object and anchors all four
 * edges to the UIRoot. SetGlobalEnable later shows or hides that instance.
 */
using UnityEngine;

public class UIBaseWithGlobal : UIBase
{
    protected GameObject _GlobalPanelPrefab;
    protected GlobalNavigation _GlobalNavigation;

    protected void Awake()
    {
        base.Awake();
        _GlobalPanelPrefab = MonoSingleton<GlobalPrefabs>.Instance._GlobalNavigation;
    }
    protected override void Start()
    {
        base.Start();
        GameObject newgo = GameObject.Instantiate(_GlobalPanelPrefab);
        _GlobalNavigation = newgo.GetComponent<GlobalNavigation>();
        UIPanel pan = _GlobalNavigation.gameObject.GetComponent<UIPanel>();

        // The anchors are set through the instance's UIPanel when it has one, and otherwise
        // through its UIWidget.
        if(pan != null)
        {
            newgo.transform.parent = GetComponentInParent<UIPanel>().transform;
            pan.leftAnchor.target = GetComponentInParent<UIRoot>().transform;
            pan.rightAnchor.target = GetComponentInParent<UIRoot>().transform;
            pan.topAnchor.target = GetComponentInParent<UIRoot>().transform;
            pan.bottomAnchor.target = GetComponentInParent<UIRoot>().transform;
            // Setting transform.parent keeps the world scale, so the local scale is reset to one
            // to undo the scale of the UI hierarchy.
            newgo.transform.localScale = Vector3.one;
        }
        else
        {
            //Sprite组件
            newgo.transform.parent = GetComponentInParent<UIPanel>().transform;
            newgo.GetComponent<UIWidget>().leftAnchor.target = GetComponentInParent<UIRoot>().transform;
            newgo.GetComponent<UIWidget>().rightAnchor.target = GetComponentInParent<UIRoot>().transform;
            newgo.GetComponent<UIWidget>().topAnchor.target = GetComponentInParent<UIRoot>().transform;
            newgo.GetComponent<UIWidget>().bottomAnchor.target = GetComponentInParent<UIRoot>().transform;
            newgo.transform.localScale = Vector3.one;            
        }

    }
    protected override void Update()
    {
        base.Update();
    }

    public void SetGlobalEnable(bool b)
    {
        // Does nothing before Start has created the bar.
        if(_GlobalNavigation)
        {
            _GlobalNavigation.gameObject.SetActive(b);
        }   
    }
}
