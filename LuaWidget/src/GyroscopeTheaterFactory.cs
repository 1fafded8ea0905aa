/*
 * Spawns random character prefabs around its own position on a timer and keeps a list of the live
 * ones. Taps are routed from the base logic's tap event to a raycast from the screen center. A hit
 * starts the character's Vanish state and increments the theater UI count. RemoveObject is the
 * single place where listed characters are destroyed, whether they are hit or timed out. Play and
 * Stop start and stop spawning by creating or clearing the timer.
 */
using UnityEngine;
using System.Collections.Generic;

public class GyroscopeTheaterFactory : MonoBehaviour
{
    public List<GameObject> _PrefabList;

    public Camera _ControlCamera;

    public AudioClip _HideClip;

    public float _MinHeight;

    /// <summary>
    /// Spawns per second: Play sets the timer period to 1 / _Density, so 2 gives one spawn every
    /// 0.5 s.
    /// </summary>
    public float _Density = 1;
    public float _MaxHeight = 5;

    public float _MaxRadius = 10;
    /// <summary>
    /// A radius is drawn between _MinRadius and _MaxRadius, in the horizontal plane around the
    /// factory.
    /// </summary>
    public float _MinRadius = 10;

    /// <summary>
    /// GenerateOnce stops only when the count exceeds this value, so with 10 the list can reach 11
    /// characters.
    /// </summary>
    public float _MaxObjCount = 10;

    public ParticleSpecialEffect _ShowEffect;
    public ParticleSpecialEffect _HideEffect;

    public ParticleSpecialEffect _BeatEffect;
    public ParticleSpecialEffect _TrailEffect;

    /// <summary>
    /// Holds only characters made by GenerateOnce; RemoveObject destroys nothing that is not listed
    /// here.
    /// </summary>
    private List<GyroscopeTheaterCharacterBehavior> _ObjectList = new List<GyroscopeTheaterCharacterBehavior>();

    private WeightCalculator<GameObject> _Calculator = null;

    private CrudeElapsedTimer _Timer;

    void Start()
    {
        _Calculator = new WeightCalculator<GameObject>();
        foreach (GameObject go in _PrefabList)
        {
            // Every prefab gets weight 1, so the random pick is uniform.
            _Calculator.AddElement(go, 1);
        }

        Play();
    }

    void OnEnable()
    {
        // The tap handler is registered on enable and removed on disable, so taps reach Ray only
        // while this component is enabled.
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
    }

    void OnDisable()
    {
        // Checks that the logic instance still exists before unregistering, which also covers the
        // case during teardown.
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>())
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
        }
    }

    void Update()
    {
        if (_Timer != null)
        {
            _Timer.Advance(Time.deltaTime);

            if (_Timer.TimeOutCount > 0)
            {
                GenerateOnce();
                // Resetting after each spawn allows at most one spawn per frame, even after a long
                // frame.
                _Timer.Reset();
            }
        }
    }

    void Ray()
    {
        string[] layerName = new string[] { "CharacterPhysics" };
        LayerMask touchLayer = LayerMask.GetMask(layerName);
        Vector2 pos = Vector2.zero;
        // The ray always goes through the screen center, not the tap point; the tap only triggers
        // the test.
        pos.x = Screen.width / 2;
        pos.y = Screen.height / 2;
        RaycastHit hit;
        bool isHit = Physics.Raycast(_ControlCamera.ScreenPointToRay(pos), out hit, float.PositiveInfinity, touchLayer);
        if (isHit)
        {
            // The collider can be on a child, so the behavior is looked up in its parents.
            GyroscopeTheaterCharacterBehavior gcb = hit.collider.gameObject.GetComponentInParent<GyroscopeTheaterCharacterBehavior>();
            if (gcb != null)
            {
                gcb.StartToScore();

                // Counting the score and playing the effects all need _TrailEffect to be assigned
                // and the current theater to have a _GameUI.
                if(_TrailEffect){
                    ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
                    if(ex != null){
                        GyroscopeTheater showingTheater =  ex.GetCurrentShowingTheater() as GyroscopeTheater;
                        
                         if(showingTheater != null && showingTheater._GameUI != null){
                            showingTheater._GameUI.AddCount();

                            if(_BeatEffect){
                                Singleton<ParticleEffectMgr>.Instance.PlayEffect(_TrailEffect, 
                                                                             Vector3.zero,
                                                                             gcb.transform, 0.2f, false, "CharacterPhysics");
                                    
                            }

                            if(_BeatEffect){
                                Singleton<ParticleEffectMgr>.Instance.PlayEffect(_BeatEffect, 
                                                                             Vector3.zero,
                                                                             showingTheater._GameUI._CountLB.transform, 0.2f, false, "UI");
                            }
                        }

                    }

                }
            }
        }
    }

    public void Play()
    {
        _Timer = new CrudeElapsedTimer(1 / _Density);
    }

    public void Stop()
    {
        // Clearing the timer only stops new spawns; existing characters stay.
        _Timer = null;
    }

    private void GenerateOnce()
    {
        if(_ObjectList.Count > _MaxObjCount){
            return;
        }

        GameObject prefab = _Calculator.RandomGetElement();

        GameObject go = GameObject.Instantiate(prefab);

        float radius = Random.Range(_MinRadius, _MaxRadius);

        // A normalized direction from the unit circle times the radius gives a point on a ring at
        // exactly that distance.
        Vector2 offset = UnityEngine.Random.insideUnitCircle.normalized * radius;

        float height = Random.Range(_MinHeight, _MaxHeight);

        // The circle's y becomes z, so the ring lies flat and the height is added separately.
        Vector3 pos = new Vector3(offset.x, height, offset.y);

        // The object is parented first so that the following localPosition is relative to the
        // factory.
        MiscUtility.ChangeTransformParent(transform, go.transform, true);

        go.transform.localPosition = pos;

        GyroscopeTheaterCharacterBehavior gcb = go.GetComponent<GyroscopeTheaterCharacterBehavior>();

        if(gcb != null){
            _ObjectList.Add(gcb);
        }else{
            // Prefabs without the behavior are destroyed right away and never counted.
            DestroyImmediate(go);
            return;
        }

        if (_ShowEffect)
        {
            Singleton<ParticleEffectMgr>.Instance.PlayEffect(_ShowEffect, 
                                              go.transform.position, null, 0.5f, false, "CharacterPhysics");
        }
    }

    public void RemoveObject(GyroscopeTheaterCharacterBehavior gcb, bool beat = false)
    {
        // The hide effect plays for non-hits even if the object is not in the list.
        if (!beat)
        {
            if (_HideEffect)
            {
                Singleton<ParticleEffectMgr>.Instance.PlayEffect(_HideEffect, 
                                              gcb.transform.position, null, 0.5f, false, "CharacterPhysics");
            }
        }
        else
        {
        }

       
        // Destroying and the sound happen only for listed objects, so a second removal of the same
        // character does nothing more.
        if (_ObjectList.Contains(gcb))
        {
            _ObjectList.Remove(gcb);
            Destroy(gcb.gameObject);


            MonoSingleton<SoundManager>.Instance.StartPlaySound(_HideClip);

        }
    }

    private void OnTap(TapGesture gesture)
    {
        // The gesture data is ignored; only the center-screen raycast matters.
        Ray();
    }
}
