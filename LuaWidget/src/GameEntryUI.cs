using HutongGames.PlayMaker;
using System;
using System.Collections.Generic;
using UnityEngine;
using Google.ProtocolBuffers;
using AllStarProto;


/* 组件
 * 接受移动事件，按一定速度到达固定的点停止
 * 接受碰撞事件，接收到碰撞事件后，orientation = new orition，继续移动到固定点。
 */

public class GameEntryUI : UIBase
{
	public GameObject Menu;

    protected float smooth = 1.0f;//供调整smooth值

    private float t = 0.5f;

    private Vector3 _endPos;
    float lastY;
    bool collide;

    GameObject touchObject;//target object

    void Awake()
    {
        base.Awake();
    }

    void Start()
    {
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnTapEvent(OnTap);
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnDragEvent(OnDrag);
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnFingerDownEvent(OnFingerDown);
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnFingerUpEvent(OnFingerUp);

        //触控
        _endPos = Menu.transform.position;
        Singleton<TouchMgr>.Instance.Clear();
        ATrace.Log(Camera.main.fieldOfView + "---" + Camera.main.transform.position);
    }

    void OnDestroy()
    {
        //Avoid 'MissingReferenceException' which caused by 'LogicInstance Destruction before UIInstance'
        //解决Scene跳转是事件Handler没有清除导致的异常
        //At some point, some background object is referenced as holding a reference to Object,
        //but you have actually destroyed that object.
        MiscSystemLogic tMiscSystemLogic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        if(null != tMiscSystemLogic)
        {
            tMiscSystemLogic.UnregisterOnTapEvent(OnTap);
            tMiscSystemLogic.UnregisterOnDragEvent(OnDrag);
            tMiscSystemLogic.UnregisterOnFingerDownEvent(OnFingerDown);
            tMiscSystemLogic.UnregisterOnFingerUpEvent(OnFingerUp);
        }

        GameEntryRecordCmd tCmd = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryRecordCmd>();
        tCmd.UnregisterListen(OnRankReceive);

        GameEntryOwnRecordCmd tCmd2 = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryOwnRecordCmd>();
        tCmd2.UnregisterListen(OnMyRankReceive);
    }

    void Update()
    {
        #if UNITY_ANDROID || UNITY_IPHONE
        Menu.transform.position = Vector3.Lerp(Menu.transform.position, _endPos, Time.deltaTime * smooth);

        float xSpeed = 0;
        float zSpeed = 0;

        if (Mathf.Abs(lastY - Input.acceleration.y) > 0.05f)
        {
            t = 0.5f;
        }

        if (Mathf.Abs(Input.acceleration.y) < 0.3f)
        {
            xSpeed = Input.acceleration.y * 100;
        }
        else
        {
            if (Input.acceleration.y <= -0.2f)
            {
                xSpeed = -20;
            }
            if (Input.acceleration.y >= 0.2f)
            {
                xSpeed = 20;
            }
        }

        if (Mathf.Abs(Input.acceleration.x) < 0.1f)
        {
            zSpeed = Input.acceleration.x * 100;
        }
        else
        {
            if (Input.acceleration.x <= -0.1f)
            {
                zSpeed = -10;
            }
            if (Input.acceleration.x >= 0.1f)
            {
                zSpeed = 10;
            }
        }

        lastY = Input.acceleration.y;

        t -= Time.deltaTime;
        if (t < 0)
        {
            Menu.transform.rotation = Quaternion.Slerp(Menu.transform.rotation, new Quaternion(0, 0, 0, 1), Time.deltaTime);
        }
        else
        {
            Menu.transform.rotation = Quaternion.Slerp(Menu.transform.rotation, Quaternion.Euler(xSpeed, 0, zSpeed), Time.deltaTime * smooth * 4);

        }
        #else
        #endif
    }

    public void EnterBoundary(string dir)
    {
        switch (dir)
        {
            case "Top":
                _endPos.z = Menu.transform.position.z * 2 - _endPos.z - 0.1f;
                break;
            case "Bottom":
                _endPos.z = Menu.transform.position.z * 2 - _endPos.z + 0.1f;
                break;
            case "Left":
                _endPos.x = Menu.transform.position.x * 2 - _endPos.x + 0.1f;
                break;
            case "Right":
                _endPos.x = Menu.transform.position.x * 2 - _endPos.x - 0.1f;
                break;
        }

        collide = true;
    }

    public void ExitBoundary()
    {
        collide = false;
    }

    void OnGUI()
    {
        GUI.Label(new Rect(0, 0, 480, 200), "position is " + Input.acceleration);
    }

    protected void OnDrag(DragGesture gesture)
    {
        if (null != touchObject)
        {
            EntryEntity entity = touchObject.GetComponent<EntryEntity>();

            if (null != entity)
            {
                Singleton<TouchMgr>.Instance.Enter();

                float x = 0;
                float y = 0;

                if (!(entity.xAngle > 15 && gesture.LastDelta.x > 0))
                {
                    if (!(entity.xAngle < -15 && gesture.LastDelta.x < 0))
                        y = Mathf.Min(gesture.LastDelta.x * 0.1f, 15);
                }

                if (!(entity.yAngle > 15 && gesture.LastDelta.y > 0))
                {
                    if (!(entity.yAngle < -15 && gesture.LastDelta.y < 0))
                        x = Mathf.Min(gesture.LastDelta.y * 0.1f, 15);
                }

                touchObject.transform.Rotate(x, y, 0);

                return;
            }
        }

        //底版准备移动
        if (!Singleton<TouchMgr>.Instance.Get() && !collide)
        {
            _endPos = Menu.transform.position + new Vector3(gesture.TotalMove.x, 0, gesture.TotalMove.y) * 0.02f;
        }
    }

    public void OnFingerDown(FingerDownEvent e)
    {
        RaycastHit hit;
        hit = new RaycastHit();

        string[] targets = new string[1];
        targets[0] = "ScenePhysics";
        LayerMask layer = LayerMask.GetMask(targets);

        Camera camera = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
        bool isHit = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, layer);
        if (isHit)
        {
            touchObject = hit.collider.gameObject;
        }
    }

    public void OnFingerUp(FingerUpEvent e)
    {
        touchObject = null;
        Singleton<TouchMgr>.Instance.Clear();
    }

    public void OnExercise(GameObject go)
    {
        SceneTransferPoint tSceneTransferPoint = go.GetComponent<SceneTransferPoint>();
        if (null != tSceneTransferPoint)//锁了木切换场景
        {
            if (!tSceneTransferPoint.isLocked)
            {
                GameCD tImageCD = go.GetComponentInChildren<GameCD>();
                if (null == tImageCD || !tImageCD.IsCoolDown())
                {
                    GameStateController.Instance.SwitchToGameExercise(tSceneTransferPoint.TargetAssetSceneName, tSceneTransferPoint.TargetSceneEventID);
                }
            }
        }
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToMap();
    }

    protected void OnTap(TapGesture gesture)
    {
        // Construct a ray from the current touch coordinates
        RaycastHit hit;
        hit = new RaycastHit();

        string[] targets = new string[1];
        targets[0] = "ScenePhysics";
        LayerMask layer = LayerMask.GetMask(targets);

        Camera camera = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
        bool isHit = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, layer);
        if (isHit)
        {
            OnExercise(hit.collider.gameObject);
        }

        string[] uiTargets = new string[1];
        uiTargets[0] = "UI";
        layer = LayerMask.GetMask(uiTargets);
        isHit = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, layer);
        if (isHit)
        {
            Bill(hit.collider.gameObject);
        }
    }

    public void Bill(GameObject gobject)
    {
        EntryBillButton tBillButton = gobject.GetComponent<EntryBillButton>();
        if (null == tBillButton)
        {
            return;
        }

        if (tBillButton.GetFlushFlag())
        {
            GameEntryRecordCmd tCmd = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryRecordCmd>();
            tCmd.Send(tBillButton.gameID, OnRankReceive);

            GameEntryOwnRecordCmd tCmd2 = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryOwnRecordCmd>();
            tCmd2.Send(tBillButton.gameID, OnMyRankReceive);

            tBillButton.Reset();
        }
        else
        {
            List<sRank> allRanks = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetAllRanks(tBillButton.gameID);
            ShowAllRanks(allRanks);

            sRank oneRank = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetOwnRank(tBillButton.gameID);
            ShowMyRank(oneRank);
        }
    }
    
    public void CloseBill(string eventName)
    {
        mFrameCollection.Close("Bill");
    }

    protected void OnRankReceive(object obj, int error)
    {
        sGetRanksResp resp = obj as sGetRanksResp;

        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().SetAllRankInfo(resp);

        List<sRank> allRanks = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetAllRanks(resp.gamecid);

        //show bill
        ShowAllRanks(allRanks);
    }

    private void ShowAllRanks(List<sRank> allRanks)
    {
        EntryBillFrame tEntryBillFrame = mFrameCollection.Get<EntryBillFrame>("Bill");
        for (int i = 0; i < tEntryBillFrame.items.Count; i++)
        {
            GameEntryBillItem gameEntryBillItem = tEntryBillFrame.items[i];

            if (i >= allRanks.Count)
            {
                gameEntryBillItem.gameObject.SetActive(false);
            }
            else
            {
                gameEntryBillItem.gameObject.SetActive(true);
                gameEntryBillItem.nameLabel.text = allRanks[i].name;
                gameEntryBillItem.scoreLabel.text = allRanks[i].score.ToString();
            }

        }
        
        mFrameCollection.Show("Bill");
    }

    protected void OnMyRankReceive(object obj, int error)
    {
        sGetMyRankResp resp = obj as sGetMyRankResp;
        if (error != 0 || resp == null)
            return;

        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().SetOwnRankInfo(resp.rank);

        ShowMyRank(resp.rank);
    }

    private void ShowMyRank(sRank myRank)
    {
        EntryBillFrame tEntryBillFrame = mFrameCollection.Get<EntryBillFrame>("Bill");
        tEntryBillFrame.myItem.scoreLabel.text = myRank.score.ToString();

        mFrameCollection.Show("Bill");
    }
}
