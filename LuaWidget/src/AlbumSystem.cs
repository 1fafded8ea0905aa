/*
 * Drives the album scene: it loads album data, arranges the scene's AlbumBook objects in a loop
 * keyed by book level, and lets gestures either page inside the current book or move the camera to
 * the next book. Swipes call the current book's Next or Pre. A tap advances the loop and calls
 * SeeBook, which picks a point on the path named CameraPathStatic from the book's level. Start has
 * to run before gestures arrive, because it builds the loop and sets the current book and the
 * camera path.
 */
using HutongGames.PlayMaker;
using System.Collections.Generic;
using UnityEngine;

public class AlbumSystem : MiscSystemBase
{
    public List<AlbumBook> _BookList;
    private LoopDataHelper<AlbumPiece.ENUM_ALBUMPIECE_LV, AlbumBook> _BookLoopData;
    private AlbumBook _CurrentBook;

    private CameraPath _CameraPathStatic;


    protected override void Awake()
    {
        base.Awake();

        // Asks the server for album data, then writes local sample entries into _LvAlbumDic for
        // three levels, replacing whatever those levels held.
        RuntimeAlbumData tRuntimeAlbumData = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeAlbumData>();
        tRuntimeAlbumData.DoAllRequestFromServer();

        //test sample code
        Dictionary<long, AllStarProto.sAlbum> change = new Dictionary<long, AllStarProto.sAlbum>();

        AllStarProto.sAlbum alubm = new AllStarProto.sAlbum();
        alubm.cid = 100000;
        alubm.id = 1;
        alubm.pieces1 = 3;
        // One sAlbum object is stored under several keys, so ids 1 to 4 all refer to the same
        // instance.
        change.Add(alubm.id, alubm);
        //将这本书补完
        change.Add(alubm.id + 1, alubm);
        change.Add(alubm.id + 2, alubm);
        change.Add(alubm.id + 3, alubm);
        tRuntimeAlbumData._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4] = change;

        Dictionary<long, AllStarProto.sAlbum> change2 = new Dictionary<long, AllStarProto.sAlbum>();

        alubm = new AllStarProto.sAlbum();
        alubm.cid = 100003;
        alubm.id = 11;
        alubm.pieces1 = 5;
        change2.Add(alubm.id, alubm);
        change2.Add(alubm.id + 1, alubm);//补上
        tRuntimeAlbumData._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_9] = change2;

        Dictionary<long, AllStarProto.sAlbum> change3 = new Dictionary<long, AllStarProto.sAlbum>();

        alubm = new AllStarProto.sAlbum();
        alubm.cid = 100009;
        alubm.id = 21;
        alubm.pieces1 = 4;
        change3.Add(alubm.id, alubm);
        change3.Add(alubm.id + 1, alubm);//补上
        tRuntimeAlbumData._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_16] = change3;
    }

	protected override void Start ()
    {
        base.Start();

        _BookLoopData = new LoopDataHelper<AlbumPiece.ENUM_ALBUMPIECE_LV, AlbumBook>();
        foreach(AlbumBook album in _BookList)
        {
            // Each book is registered under its _BookLv, which SeeBook later maps to a camera
            // point.
            _BookLoopData.SetData(album._BookLv, album);
        }
        _CurrentBook = _BookLoopData.GetCurrentData();

        CameraPath[] paths = GameObject.FindObjectsOfType<CameraPath>();
        // If several paths share the name, the last one found wins; if none matches,
        // _CameraPathStatic stays null and SeeBook moves nothing.
        for(int i = 0; i < paths.Length; i++)
        {
            if(paths[i].name == "CameraPathStatic")
            {
                _CameraPathStatic = paths[i];
            }
        }
    }

    void OnEnable()
    {
        //add event handler
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnSwipeEvent(OnSwipe);
        GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().RegisterOnTapEvent(OnTap);
    }

    void OnDisable()
    {
        // Unregistering is skipped when the logic instance is already null, such as during scene
        // teardown.
        if (null != GameStateController.Instance.GetLogicInstance<MiscSystemLogic>())
        {
            //remove event handler
            GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().UnregisterOnSwipeEvent(OnSwipe);
            GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().UnregisterOnTapEvent(OnTap);
        }
    }

    void OnSwipe(SwipeGesture gesture)
    {
        if (gesture.Direction == FingerGestures.SwipeDirection.Left) //向左滑动查看下一本
        {
            _CurrentBook.Next();
        }
        else if(gesture.Direction == FingerGestures.SwipeDirection.Right)//向右滑动查看上一本
        {
            _CurrentBook.Pre();
        }
    }

    void OnTap(TapGesture gesture) //点击镜头切换书本
    {
        _CurrentBook = _BookLoopData.GetNext();

        //镜头切换
        SeeBook(_CurrentBook);
    }

    void Update ()
    {
	}

    private void SeeBook(AlbumBook book)
    {
        // Level 4 maps to point 0, level 9 to 1 and level 16 to 2; a null book or any other level
        // falls back to 3.
        int index = 3;
        if(null == book)
        {
            index = 3;
        }
        else if(book._BookLv == AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4)
        {
            index = 0;
        }
        else if(book._BookLv == AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_9)
        {
            index = 1;
        }
        else if (book._BookLv == AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_16)
        {
            index = 2;
        }

        // Only the path's point count is checked, and the orientation is read from orientationList
        // at the same index.
        if(null != _CameraPathStatic && index < _CameraPathStatic.numberOfPoints)
        {
            CameraPathControlPoint point = _CameraPathStatic.GetPoint(index);
            Vector3 position = point.worldPosition;

            CameraPathOrientation orientation = _CameraPathStatic.orientationList[index];
            Quaternion rotation = orientation.rotation;
            MonoSingleton<CameraManager>.Instance.ToPathTargetMode(position, rotation, 1f);
        }
    }
}
