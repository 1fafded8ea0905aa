/*
 * Places the main camera at height 10, then each frame narrows its field of view from 180, slowly
 * at first and faster as it nears 60, where it stops.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using AllStarProto;

public class GameEntrySystem : MiscSystemBase
{
    float view = 180f;
    // Use this for initialization
    protected override void Start()
    {
        Camera.main.transform.position = new Vector3(0, 10, 0);
        Camera.main.fieldOfView = 60;
        base.Start();
    }

    // Update is called once per frame
    void Update()
    {
        if (view >= 60f)
        {
            view -= Time.deltaTime * (190 - view);
            Camera.main.fieldOfView = view;
        }
    }
}
