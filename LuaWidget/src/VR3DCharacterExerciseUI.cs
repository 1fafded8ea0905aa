/*
 * The start button opens a UIMessageChoose dialog asking about 3D mode, with OK and Cancel routed
 * to the two handlers below.
 */
using UnityEngine;

public class VR3DCharacterExerciseUI : GameUI
{
    void Start()
    {

    }
    void Update()
    {

    }

    public void OnStartBtn()
    {
        MonoSingleton<UIMessageChoose>.Instance.Show("Use 3D Mode?", OnUse3DModeOK, OnUse3DModeCancel);
    }

    public void OnUse3DModeOK()
    {
    }
    public void OnUse3DModeCancel()
    {

    }
}
