/*
 * Singleton that runs the guide. About a second after ReloadStep, it gathers every ARGuideStep
 * under the UIRoot, hides each one and keys it by _Index. _CurrentIndex, read from PlayerPrefs at
 * Start, picks the step that Update asks to check its show condition. NextStep hides that step,
 * moves the index on by one and saves the resume point. While _DontCheck is set, steps 9 and 10
 * switch back and forth depending on whether the upload UI has an image selected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ARGuideSystem : MonoSingleton<ARGuideSystem> {

    public static long _GuideShareID = 0L;

    [HideInInspector]
    public int _CurrentIndex = 0;

    [HideInInspector]
    public bool _DontCheck = false;

    private Dictionary<int, ARGuideStep> _StepDic = new Dictionary<int, ARGuideStep>();

    void Start()
    {
        // A fresh player starts at 1; a finished guide has 999 saved, and GetStep finds nothing
        // there unless a step uses that index.
        _CurrentIndex = PlayerPrefs.GetInt("ARGuideSystem", 1);
    }

    public void ReloadStep()
    {
        StartCoroutine(Reload());
    }

    IEnumerator Reload()
    {
        yield return new WaitForSeconds(1);

        // Until the wait ends, the dictionary keeps its old steps; Clear then drops every earlier
        // registration.
        _StepDic.Clear();
        var root = GameObject.FindObjectOfType<UIRoot>();
        if (root != null)
        {
            // Passing true includes inactive objects, so hidden steps are registered too.
            var arr = root.gameObject.GetComponentsInChildren<ARGuideStep>(true);
            foreach (var item in arr)
            {
                SetStep(item);
            }
        }
    }

    void OnDestroy()
    {
    }

    void Update()
    {
        var step = GetStep(_CurrentIndex);
        if (step != null)
        {
            step.CheckCondition();

            if (_DontCheck)
            { 
                // Step 10 falls back to 9 when the selected image is lost; step 9 moves to 10 and
                // clears _DontCheck once an image is selected, which ends the loop.
                if (_CurrentIndex == 10)
                {
                    var ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
                    if (ui != null)
                    {
                        if (!ui.HasSelectImage())
                        {
                            step.CloseCurrent();
                            _CurrentIndex = 9;
                        }
                    }
                }
                else if (_CurrentIndex == 9)
                {
                    var ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
                    if (ui != null)
                    {
                        if (ui.HasSelectImage())
                        {
                            step.CloseCurrent();
                            _CurrentIndex = 10;
                            _DontCheck = false;
                        }
                    }
                }
            }
        }
    }

    public void SetStep(ARGuideStep step)
    {
        StatisticalDataHelp.SetGreenHandsSteps(step._Index);

        // A later step with the same _Index replaces the earlier one; each step starts hidden
        // until CheckCondition shows it.
        _StepDic[step._Index] = step;
        step.gameObject.SetActive(false);
    }

    public void RemoveStep(ARGuideStep step)
    {
        // Removes the entry only if it still holds this step, so a replaced step cannot drop its
        // replacement.
        if (_StepDic.ContainsKey(step._Index) && _StepDic[step._Index] == step)
        { 
            _StepDic.Remove(step._Index);
        }
    }

    public ARGuideStep GetStep(int index)
    {
        if (_StepDic.ContainsKey(index))
        {
            return _StepDic[index];
        }

        return null;
    }

    public void NextStep(bool show)
    {
        var step = GetStep(_CurrentIndex);
        if (step != null)
        {
            step.gameObject.SetActive(false);
        }

        _CurrentIndex++;
        var next = GetStep(_CurrentIndex);
        // With no next step the guide counts as finished and 999 is saved; otherwise, moving from
        // 5 to an existing step 6 saves step 6's _ReturnIndex.
        if (next == null)
        {
            PlayerPrefs.SetInt("ARGuideSystem", 999);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt("ARGuideSystem", next._ReturnIndex);
            PlayerPrefs.Save();
        }

        if (next != null && show)
        {
            next.gameObject.SetActive(true);
        }
    }

    public void SetGuideID(long id)
    {
        // The share id is kept only while the guide is at step 13 or earlier.
        if (_CurrentIndex <= 13)
        {
            _GuideShareID = id;
        }
    }
}
