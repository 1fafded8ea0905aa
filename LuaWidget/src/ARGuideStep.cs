/*
 * One step of the numbered guide run by ARGuideSystem, registered there under _Index. When
 * enabled, it saves _ReturnIndex as the point to resume from. Its public actions first close the
 * step through ARGuideSystem.NextStep(false) and then act on the current exercise, UI or scene. A
 * step with ESHN_FOUNDAR closes itself once the AR exercise reports a found target.
 */
using UnityEngine;

public class ARGuideStep : MonoBehaviour 
{
    public enum ENUMSTEPSHOWCONDITION
    {
        ESSC_PARENTACTIVE,
    }

    public enum ENUMSTEPHIDECONDITION
    {
        ESHN_NONE,
        ESHN_FOUNDAR,
    }

    public int _Index;
    public int _ReturnIndex;
    public ENUMSTEPSHOWCONDITION _ShowCondition;
    public ENUMSTEPHIDECONDITION _HideCondition;

    void Awake()
    {

    }

    void OnEnable()
    {
        // A restart resumes at _ReturnIndex, which can differ from _Index: a step with _Index 11
        // and _ReturnIndex 9 restarts the guide at 9.
        PlayerPrefs.SetInt("ARGuideSystem", _ReturnIndex);
        PlayerPrefs.Save();
    }

    void Update()
    {
        // Update runs only while the step's object is active, so this polling stops once the step
        // is hidden.
        if (_HideCondition == ENUMSTEPHIDECONDITION.ESHN_FOUNDAR)
        {
            var sc = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
            if (sc != null && sc.GetFoundCount() > 0)
            {
                CloseCurrent();
            }
        }
    }

    public void CheckCondition()
    {
        if (_ShowCondition == ENUMSTEPSHOWCONDITION.ESSC_PARENTACTIVE)
        {
            // Only the parent's own active flag is tested; nothing here hides the step again when
            // the parent goes inactive.
            if (this.transform.parent.gameObject.activeSelf == true)
            {
                this.gameObject.SetActive(true);
            }
        }
    }

    public void NextStep()
    {
        MonoSingleton<ARGuideSystem>.Instance.NextStep(true);

    }

    public void CloseCurrent()
    {
        // Advances the guide index without showing the next step, leaving the caller to do its own
        // action.
        MonoSingleton<ARGuideSystem>.Instance.NextStep(false);

    }

    public void ShowAR()
    {
         // Closes the step before opening the camera and tracking, so the guide has moved on even
         // if there is no AR exercise.
         CloseCurrent();

        ARShowExercise exercise = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if (exercise != null)
        {
            exercise.OpenCamera();
            exercise.OpenTracking("arguide", "arguide");
        }
    }

    public void ToUploadScene()
    {
        CloseCurrent();

        GameStateController.Instance.SwitchToARUploadScene();
    }

    public void ToFoundScene()
    {
        CloseCurrent();

        GameStateController.Instance.SwitchToARShowScene();
    }

    public void ShowTemplateModel()
    {
        CloseCurrent();

        var ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (ui != null)
        {
            var scene = ui.GetFrameCollection().Get<UIFrameARScene>("Scene");
            if (scene != null)
            {
                var list = scene.GetComponentInChildren<ARSceneList>();
                // Clicks the first item of the first ARSceneListItem as if the user chose it; any
                // missing link along the way ends the method silently.
                if (list != null && list._Collection._Items.Count > 0)
                {
                    var arsceneitem = list._Collection._Items[0] as ARSceneListItem;
                    if (arsceneitem != null && arsceneitem._ItemList.Count > 0)
                    { 
                        var item = arsceneitem._ItemList[0];
                        arsceneitem.OnClickItem(item);
                    }
                }
            }
        }
    }

    public void CreateTemplate()
    {
        CloseCurrent();

        var ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (ui != null)
        {
            ui.ShowCreatePanel(0);
        }
    }
}
