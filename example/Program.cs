using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Does what Unity does at start and no more: with the folders the UNITY_* variables name, it loads
/// the first scene, "Upgrade", and runs frames until AppMain.FilePrepareReady or the frame limit.
/// The game's own log goes to the console; exit code 0 when the game got ready.
/// </summary>
public static class Program
{
    const int FrameLimit = 600;

    static int Main()
    {
        EngineLoop.LevelLoaded += name => { if (name == "Upgrade") LoadUpgradeScene(); };
        Application.LoadLevel("Upgrade");
        if (!EngineLoop.RunUntil(() => AppMain.FilePrepareReady, FrameLimit))
        {
            Console.WriteLine("Not ready after " + FrameLimit + " frames");
            return 1;
        }
        // AppMain sets up the runtime data on the frame after.
        EngineLoop.Step();
        List<string> servers = Singleton<ServerListConfig>.Instance.Fill().ConvertAll(s => s.serverName + " " + s.IP + ":" + s.port);
        Console.WriteLine("Ready after " + Time.frameCount + " frames: state " + GameStateController.Instance.GetCurrentStateEnum()
            + ", config files unpacked " + Directory.GetFiles(Application.persistentDataPath + "/Zip/Config", "*", SearchOption.AllDirectories).Length + ", Lua language " + LuaWidget.ReadLua.L2C.Lua["Language"]
            + ", servers " + string.Join(", ", servers));
        return 0;
    }

    /// <summary>
    /// The objects of the "Upgrade" scene. They hang under AppMain's inactive object until all are in
    /// place, so that every Awake finds the others, as in a loaded scene; then the scene's own objects
    /// become roots again, while AppMain's object (with the GameStateController) is kept across scenes.
    /// </summary>
    public static void LoadUpgradeScene()
    {
        GameObject main = new GameObject("AppMain");
        main.SetActive(false);
        main.AddComponent<AppMain>();
        main.AddComponent<GameStateController>();
        GameObject logic = new GameObject("UpgradeLogic");
        logic.transform.parent = main.transform;
        logic.AddComponent<UpgradeLogic>();
        GameObject ui = new GameObject("UpgradeUI");
        ui.transform.parent = main.transform;
        ui.AddComponent<UpgradeUI>();
        GameObject waitPanel = new GameObject("WaitPanel");
        waitPanel.SetActive(false);
        ui.AddComponent<UIWait>()._Prefab = waitPanel;
        main.SetActive(true);
        logic.transform.parent = null;
        ui.transform.parent = null;
    }
}
