/*
 * Drives one falling role: Initialize places it at a random point on the top screen edge with a
 * vertical speed, CreateSign links pooled sign copies into its balloon slots, and each
 * RecongnizedBallon call counts one slot down until the role turns Recognized. A six-state machine
 * built in Start holds its phase. Landing on ground tagged "Land" picks Drop, Run or Candid.
 * BeforeCreateSign must run before each batch of CreateSign calls, since both share signIndex.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MagicTouchRole : ISMObject<MagicTouchRole>
{
    [HideInInspector]
    public Rigidbody _Rigid;
    public GameObject paparazzo;
    [HideInInspector]
    public Transform paparazzoTransform;
    [HideInInspector]
    public string _RecognizeName;
    [HideInInspector]
    public int score;
    [HideInInspector]
    public Animator anim;
    [HideInInspector]
    public MagicTouchRun run;
    /// <summary>
    /// Set by OnRecongnized, cleared by Initialize, and read at landing.
    /// </summary>
    bool Recongnized = false;
    public List<MagicTouchBallonBase> ballonList = new List<MagicTouchBallonBase>();
    void Start()
    {
        // Initialize and OnRecongnized use this body, so Start must have run before either is
        // called.
        _Rigid = GetComponentInChildren<Rigidbody>();
        MakeISM();
    }
    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<MagicTouchRole>(this);

        // Add all states into this state machine
        mISM.CreateAndAdd<MagicTouchRoleIdleState>("Idle", this);
        mISM.CreateAndAdd<MagicTouchRoleRecognizedState>("Recognized", this);
        mISM.CreateAndAdd<MagicTouchRoleDropState>("Drop", this);
        mISM.CreateAndAdd<MagicTouchRoleCandidState>("Candid", this);
        mISM.CreateAndAdd<MagicTouchRoleRunState>("Run", this);
        mISM.CreateAndAdd<MagicTouchRoleHideState>("Hide", this);

        // Choose first state, must do this.
        mISM.Push("Idle");
    }
    /// <summary>
    /// Each To* method does nothing until Start has built mISM.
    /// </summary>
    void ToIdle()
    {
        if (mISM != null)
        {
            mISM.Push("Idle");
        }
    }
    void ToRecognized()
    {
        if (mISM != null)
        {
            mISM.Push("Recognized");
        }
    }
    void ToDrop()
    {
        if (mISM != null)
        {
            mISM.Push("Drop");
        }
    }
    void ToCandid()
    {
        if (mISM != null)
        {
            mISM.Push("Candid");
        }
    }
    void ToRun(Vector3 dest)
    {
        if (mISM != null)
        {
            // A role already in Run is not restarted by a second landing contact. MagicTouchRun is
            // added on first use, and the Run state's IsOver reads run.
            if (!mISM.ContainsState("Run"))
            {
                mISM.Push("Run");
                run = gameObject.GetComponent<MagicTouchRun>();
                if (null == run)
                {
                    run = gameObject.AddComponent<MagicTouchRun>();
                }
                run.MoveToDest(dest);
            }
        }
    }
    public void Initialize(int _score, float _speed)
    {
        Recongnized = false;
        _Rigid.useGravity = false;
        _Rigid.velocity = new Vector3(0.0f, _speed, 0.0f);
        _Rigid.drag = 0;

        //随机位置
        Vector3 pos = new Vector3(Screen.width * UnityEngine.Random.Range(0.1f, 0.9f), Screen.height, -Camera.main.transform.position.z);
        // Random x from 10% to 90% of the width on the top edge, with the negated camera z as the
        // distance from the camera; for example, width 1080 and 0.5 give x = 540.
        pos = Camera.main.ScreenToWorldPoint(pos);
        transform.position = pos + new Vector3(0, 1, 0);

        score = _score;
        // A MagicTouchRun left from an earlier use is stopped.
        run = gameObject.GetComponent<MagicTouchRun>(); ;
        if (run != null)
        {
            run.StopMove();
        }
        ToIdle();
    }
    /// <summary>
    /// Number of linked slots, raised by OnLoadSigns and lowered by RecongnizedBallon.
    /// </summary>
    int signIndex;
    public void BeforeCreateSign()
    {
        signIndex = 0;
    }
    /// <summary>
    /// 添加台词  
    /// </summary>
    public void CreateSign(string name, int num, MagicTouchExercise exerise)
    {
        // A prefab cached under this name is spawned at once; otherwise it is loaded and num rides
        // along as the callback parameter.
        if (exerise.roleTransformDict.ContainsKey(name))
        {
            Transform gonew = exerise.roleTransformDict[name];
            OnLoadSigns(exerise, gonew, name, num);
            return;
        }
        BaseLoader<ExerciseLoader>.Instance.StartLoadPrefab("magictouch", name, OnSetSign, num);
    }
    private void OnSetSign(object obj, object callbackparam)
    {
        int num = Convert.ToInt32(callbackparam);

        GameObject go = obj as GameObject;

        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        // The name may already be present, for example when two loads of one name are in flight
        // at once, so the entry is set rather than added.
        exerise.roleTransformDict[go.name] = go.transform;

        OnLoadSigns(exerise, go.transform, go.name, num);

    }

    private void OnLoadSigns(MagicTouchExercise exerise, Transform gonew, string name, int num)
    {
        // Each spawned copy is linked to the next free slot, and the slot and this role become its
        // owners; three slots with num 2 then 1 fill slots 0 to 2 and leave signIndex at 3.
        for (int i = 0; i < num; i++)
        {
            Transform gotmp = exerise.mPool.Spawn(gonew);

            if (signIndex < ballonList.Count)
            {
                MagicTouchBallonBase ballon = ballonList[signIndex];
                MiscUtility.ChangeTransformParentZero(ballon.transform, gotmp, true);
                MagicTouchBallon childBallon = gotmp.GetComponent<MagicTouchBallon>();
                ballon.childBalloon = childBallon;
                childBallon.MatchChildName(name);
                ballon.owner = this;
                childBallon.owner = ballon;
                signIndex++;
            }
        }
    }
    /// <summary>
    /// With signIndex 3, the third call reaches 0 and switches to Recognized.
    /// </summary>
    public void RecongnizedBallon()
    {
        signIndex--;
        if (signIndex <= 0)
        {
            ToRecognized();
        }
    }
    //销毁所有台词
    public void DespawnAllBallon()
    {
        // Marks every slot and child recognized and returns each child to the pool, clearing both
        // links so the slots can be refilled.
        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        for (int i = 0; i < ballonList.Count; i++)
        {
            MagicTouchBallonBase ballonbase = ballonList[i];
            ballonbase.recongnized = true;
            if (null != ballonbase.childBalloon)
            {
                exerise.Despawn(ballonbase.childBalloon.transform);
                ballonbase.childBalloon.recongnized = true;
                ballonbase.childBalloon.owner = null;
                ballonbase.childBalloon = null;
            }
        }
    }
    //已经识别
    public void OnRecongnized()
    {
        // Falls at 10 units per second and adds score to the UI combo.
        _Rigid.velocity = new Vector3(0, -10, 0);
        Recongnized = true;
        anim.Play("Base Layer.Drop");

        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        ui.AddCombo(score);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Land"))
        {
            // Recognized roles drop. Others run off when x is 6 or more or -6 or less (x = 7.2
            // runs to (6, 30, 0)), and otherwise go to Candid.
            if (Recongnized)
            {
                ToDrop();
            }
            else if (transform.position.x >= 6)
            {
                ToRun(new Vector3(6, 30, 0));
            }
            else if (transform.position.x <= -6)
            {
                ToRun(new Vector3(-6, 30, 0));
            }
            else {
                ToCandid();
            }

        }

    }
}
