/*
 * A theater whose tappable parts are ReactionTNodeBase components. Awake indexes each descendant
 * node by _ID and makes itself their parent. SetItemData hands the item's '|'-separated parameters
 * to nodes by position, and Play and Record notify every node. A tap raycasts against
 * OnClickMaskLayers and runs DoReaction on the nodes of the hit object that this theater knows,
 * passing whether this is an AR show.
 */
using System.Collections;
using System.Collections.Generic;
using Moments;

using UnityEngine;

/*
 * 带有反馈类型的图片
 * */
public class ReactionTheater : TheaterMovable
{
    Dictionary<int, ReactionTNodeBase> _ReactionNodes = new Dictionary<int, ReactionTNodeBase>();

    protected AudioSource m_AudioSource = null;

    public string[] OnClickMaskLayers = new string[2] { "ScenePhysics", "CharacterPhysics" };

    protected override void Awake()
    {
        base.Awake();
        m_AudioSource = GetComponent<AudioSource>();

        ReactionTNodeBase[] arr = gameObject.GetComponentsInChildren<ReactionTNodeBase>(true);
        foreach (ReactionTNodeBase node in arr)
        {
            // A later node with the same _ID replaces the earlier one in the map, but both still
            // get _ParentTheater set.
            _ReactionNodes[node._ID] = node;
            node._ParentTheater = this;
        }
    }

    protected override void Start()
    {
        base.Start();
    }

    string[] m_ParamArr = null;

    protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
    {
        base.SetItemData(item);
        m_ParamArr = item._Param.Split('|');
        for (int i = 0; i < _ReactionNodes.Count; i++)
        {
            if (m_ParamArr.Length > i)
            {
                // i is used as an _ID, so this expects IDs 0 to Count-1. With "a|b", node 0 gets
                // "a" and node 1 gets "b". A missing ID in that range makes the indexer throw
                // KeyNotFoundException.
                _ReactionNodes[i].ParseParam(m_ParamArr[i]);
            }
        }
    }

    public override void Record(System.Action RecorderDone)
    {
        StartCoroutine(OnRecord(RecorderDone));
    }

    IEnumerator OnRecord(System.Action RecorderDone)
    {
        foreach (KeyValuePair<int, ReactionTNodeBase> n in _ReactionNodes)
        {
            n.Value.OnRecorder();
        }
        // Nodes get one frame to apply their recording state before capture starts.
        yield return new WaitForEndOfFrame();

        if (null != _ParentContainer)
        {
            //第三步，记录视频，这一步会同时会记录音频
            Moments.Recorder recorder = getRecoder(_ParentContainer._NoARCamera.gameObject);
            recorder.OnRecordDone = RecorderDone;
            recorder.Record();
        }
        else
        {
            ATrace.Log("OnRecord error _parentContainer is nil");
        }
    }

    public override void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item)
    {
        base.Play(container, item);

        foreach (KeyValuePair<int, ReactionTNodeBase> n in _ReactionNodes)
        {
            n.Value.OnPlay();
        }
    }

    public override void Stop()
    {
        base.Stop();
    }

    public override void Pause()
    {
        base.Pause();
    }

    public override void Resume()
    {
        base.Resume();
    }

    public override void OnTap(TapGesture gesture, Camera cam)
    {
        RaycastHit hit;
        hit = new RaycastHit();
        LayerMask mask = LayerMask.GetMask(OnClickMaskLayers);

        Camera mCamera = CameraManager.Instance.mCurrentCamera;

        if (cam == null)
        {
            ATrace.LogError("CameraManager.Instance.mCurrentCamera Null : CharacterCommonState");
        }

        // The ray is built from the cam argument and the current mouse position.
        bool isHit = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, mask);

        if (isHit)
        {
            ReactionTNodeBase[] nodes = hit.collider.gameObject.GetComponents<ReactionTNodeBase>();
            if (null != nodes)
            {
                foreach (ReactionTNodeBase node in nodes)                                                                                                             
                {
                    // Lookup is by _ID, so the reaction runs on this theater's node with that ID,
                    // and IDs it does not know are skipped.
                    if (_ReactionNodes.ContainsKey(node._ID))
                    {
                        _ReactionNodes[node._ID].DoReaction(_IsARShow);
                    }
                }
            }
        }
        else
        {
        }
    }
}
