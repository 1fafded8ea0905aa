using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The start as example/Program.cs runs it: the "Upgrade" scene's objects, then frames until the game
/// is ready.
/// </summary>
public class StartTests
{
    [Fact]
    public void UpgradeSceneUnpacksConfigRunsLuaAndFillsServerList()
    {
        TestWorld.Begin();
        // The start runs the server stand-in first (example/run.sh).
        TestWorld.StartServer();
        Program.LoadUpgradeScene();

        Assert.True(EngineLoop.RunUntil(() => AppMain.FilePrepareReady, 3000));
        EngineLoop.Step();

        Assert.Equal(GameStateController.ENUM_GAMESTATE.EGS_UPGRADE, GameStateController.Instance.GetCurrentStateEnum());
        Assert.True(File.Exists(Application.persistentDataPath + "/Zip/Config/ProtoConfig/croles.bin"));
        Assert.Equal("Chinese", LuaWidget.ReadLua.L2C.Lua["Language"]);
        Assert.Contains(Singleton<ServerListConfig>.Instance.Fill(), s => s.IP == "127.0.0.1" && s.port == TestWorld.TcpPort);
        Assert.NotNull(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>());
    }
}
