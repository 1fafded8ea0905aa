/*
 * A side-scrolling game built on ExerciseBase, in landscape. Scenery sections are instantiated
 * from prefabs, picked by a WeightCalculator, laid edge to edge, moved left each LogicUpdateOnce
 * and destroyed once far to the left. A state machine with Guide, Playing and Result states is
 * ticked from Update; it starts in Guide, and Play and Stop push the other two. Reset sets level-1
 * difficulty and the vertical limits and starts the role swimming. InitSections clears old
 * sections and starts the prefab load, whose callback fills the calculator and spawns
 * obstacle-free sections. The end hooks write the score and rank into the Result frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlappyExercise : ExerciseBase
{
    /// <summary>
    /// Stays null until Start, so Update skips it before then.
    /// </summary>
    private ISMStateMachine<FlappyExercise> mISM = null;
    private WeightCalculator<GameObject> _SectionCalculator;
    private FlappySceneSection _CurrentSection = null;
    /// <summary>
    /// Sections removed during the loop are gathered in toRemoveList first, because removing from a
    /// List inside its own foreach throws InvalidOperationException.
    /// </summary>
    private List<FlappySceneSection> _SectionQueue = new List<FlappySceneSection>();
    private List<FlappySceneSection> toRemoveList = new List<FlappySceneSection>();
    [HideInInspector]
    public FlappyConfig.DifficultyLevel _Difficulty;
    public BoxCollider _TopBoundary;
    public BoxCollider _BottomBoundary;
    [HideInInspector]
    public float _TopY;
    [HideInInspector]
    public float _BottomY;
    /// <summary>
    /// Spawn x of the first section, and the threshold: once the newest section's centre moves left
    /// of it, another section is appended.
    /// </summary>
    public float _OrgX = 100;
    [HideInInspector]
    public int _CurrentScore;
    [HideInInspector]
    public FlappyMainRole _MainRole;
    [HideInInspector]
    public Dictionary<int, GameObject> _ObstaclePrefabs = new Dictionary<int, GameObject>(); 

    public override ScreenOrientation _ScreenOrientation
    {
        get { return ScreenOrientation.LandscapeLeft; }
    }

    /// <summary>
    /// Guide is pushed first; Playing and Result are entered later through Play and Stop.
    /// </summary>
    private void MakeISM()
    {
        mISM = new ISMStateMachine<FlappyExercise>(this);
        mISM.CreateAndAdd<FlappyExercisePlayingState>("Playing", this);
        mISM.CreateAndAdd<FlappyExerciseGuideState>("Guide", this);
        mISM.CreateAndAdd<FlappyExerciseResultState>("Result", this);
        mISM.Push("Guide");
    }

    public override string GetSelfName()
    {
        return "flappy";
    }

    protected override void Start()
    {
        base.Start();
        MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);
        _MainRole = this.GetComponentInChildren<FlappyMainRole>();
        MakeISM();
    }

    protected override void Update()
    {
        base.Update();
        if (mISM != null)
        {
            mISM.Update();
        }
    }

    public void Reset()
    {
        // Difficulty always starts at level 1 on each reset.
        _Difficulty = Singleton<FlappyConfig>.Instance.GetDifficultyLv(1);
        // Inner edge of each boundary box in world space: centre minus half height for the top box,
        // centre plus half height for the bottom box, scaled. With
        // position 5, center 0, size 2 and scale 1, the top limit is 4.
        _TopY = _TopBoundary.transform.position.y + (_TopBoundary.center.y - _TopBoundary.size.y / 2) * _TopBoundary.transform.localScale.y;
        _BottomY = _BottomBoundary.transform.position.y + (_BottomBoundary.center.y + _BottomBoundary.size.y / 2) * _BottomBoundary.transform.localScale.y;
        _CurrentScore = 0;
        _MainRole.StartSwim();
    }

    public void LogicUpdateOnce()
    {
        toRemoveList.Clear();
        foreach(FlappySceneSection section in _SectionQueue)
        {
            section.gameObject.transform.Translate(Vector3.left * Time.deltaTime * _Difficulty._StartSpeed);
            // A section is dropped once its centre passes twice its size left of zero; with size
            // 20 that is x below -40.
            if(section.transform.position.x < -section._Size * 2)
            {
                toRemoveList.Add(section);
            }
        }

        // _CurrentSection is always the most recently spawned section, so a new one is added at
        // most once per call.
        if (_CurrentSection == null)
        {
            LoadOneSectionAddtive();
        }
        else if (_CurrentSection.transform.position.x < _OrgX)
        {
            LoadOneSectionAddtive();
        }
        foreach (FlappySceneSection section in toRemoveList)
        {
            DestroyImmediate(section.gameObject);
            _SectionQueue.Remove(section);
        }
    }

    void AddEmptySection()
    {
        FlappySceneSection section = LoadOneSectionAddtive(true);
        // Only the first empty section is shifted; with _OrgX 100 and size 20 it spawns at 110 and
        // moves to -10, so the next one (size 20) chains to centre 10.
        section.gameObject.transform.Translate(Vector3.left * (_OrgX + section._Size));
        section = LoadOneSectionAddtive(true);
        section = LoadOneSectionAddtive(true);
    }

    FlappySceneSection LoadOneSectionAddtive(bool empty = false)
    {
        GameObject prefabSelected = _SectionCalculator.RandomGetElement();
        GameObject gameObject = GameObject.Instantiate(prefabSelected);
        gameObject.SetActive(true);

        FlappySceneSection section = gameObject.GetComponent<FlappySceneSection>();
        // Empty sections are placed with _HaveObstacle false, giving the player a clear start.
        section._HaveObstacle = !empty;

        float parentX = _OrgX;
        if(_CurrentSection != null)
        {
            // The right edge of the newest section; centring the new section half its own size
            // further makes the edges meet.
            parentX = _CurrentSection.transform.position.x + _CurrentSection._Size / 2;
        }
        float curX = parentX + section._Size / 2;
        section.transform.position = new Vector3(curX, 0, 0);
        
        section._ParentExercise = this;
        _CurrentSection = section;
        _SectionQueue.Add(section);
        return section;
    }

    public void OnLoadedSection(object objloaded, object param)
    {
        // Every loaded prefab gets the same weight of 1, so the sections are picked uniformly.
        _SectionCalculator.AddElement(objloaded as GameObject, 1);
        // Each time this callback runs, one prefab is registered and three empty sections are
        // spawned.
        AddEmptySection();
    }

    /// <summary>
    /// _CurrentSection is not cleared, but after DestroyImmediate Unity's overloaded null check
    /// treats it as null, so new sections start again from _OrgX.
    /// </summary>
    public void InitSections()
    {
        foreach(FlappySceneSection section in _SectionQueue)
        {
            DestroyImmediate(section.gameObject);
        }
        _SectionQueue.Clear();
        // A fresh calculator keeps prefabs from earlier loads out of the pick.
        _SectionCalculator = new WeightCalculator<GameObject>();
        BaseLoader<ExerciseLoader>.Instance.StartLoadPrefab("flappy", "s1", OnLoadedSection, null, false);
    }

    protected override void OnRequestStartGame()
    {
        // Starting the game opens the Guide frame.
        GameStateController.Instance.GetCurrentUI<FlappyUI>().GetFrameCollection().Show("Guide", null);
    }

    protected override void OnRequestEndGame(int score9 = 0)
    {
        UIFrameCollection frame = GameStateController.Instance.GetCurrentUI<FlappyUI>().GetFrameCollection();
        frame.Show("Result", null);
        FlappyResultFrameUI resultUI = (frame.Get("Result"))as FlappyResultFrameUI;
        resultUI._HighestScoreNum.text = score9.ToString();
        AllStarProto.sRank srank = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetOwnRank(gameID);
        // This expects the own rank to be cached already, from the start request or an earlier
        // record.
        resultUI._curRank.text = srank.rank.ToString();
    }

    /// <summary>
    /// Unlike the base handler, failures return early and skip OnRequestRecordGame; on success the
    /// new rank is also written straight into the Result frame.
    /// </summary>
    protected override void OnRequestReceive(object obj, int error)
    {
        AllStarProto.sGameScroe9Resp resp = obj as AllStarProto.sGameScroe9Resp;
        if (error != 0 || resp == null)
            return;

        RuntimeGameRankData dt = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
        dt.SetOwnRankInfo(resp.rank);

        FlappyResultFrameUI resultUI = (GameStateController.Instance.GetCurrentUI<FlappyUI>().GetFrameCollection().Get("Result")) as FlappyResultFrameUI;
        resultUI._curRank.text = resp.rank.rank.ToString();

        OnRequestRecordGame();
    }

    public void Play()
    {
        // Prevents a second Playing state from being stacked.
        if (mISM.ContainsState("Playing"))
            return ;
        mISM.Push("Playing");
    }

    public void Stop()
    {
        _MainRole.ToIdle();
        // Result is pushed only once, even if Stop is called again from the result screen.
        if (!mISM.ContainsState("Result"))
        {
            mISM.Push("Result");
        }
    }
}
