/*
 * Runs the notification scene: Start clears NPCs and requests notice and cooldown data. Dialog
 * scripts call it to swap the 2D background texture, add or clear NPCs, and open a talk section. A
 * talk section stores its text in the runtime notice data, shows the "Talk" frame and attaches the
 * finish callback. LoadCharacterBehavior is overridden with an empty body, so this logic loads no
 * character through that hook.
 */
using AllStarProto;
using UnityEngine;
using System;using System.Collections.Generic;

public class NotificationLogic : BaseLogic
{
    public SceneNPCManager _NPCManager;
    public GameObject _SceneBg;

    Dictionary<TrainConfig.ENUM_TRAINTYPE, GameObject> _SceneDic = new Dictionary<TrainConfig.ENUM_TRAINTYPE, GameObject>();

	public NotificationLogic()
	{
    }

    protected override void Start()
    {
        base.Start();
        ClearNPC();
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().DoAllRequestFromServer();
        // The offers' frame shows the paid refreshes left and the next free one.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeCdData>().DoAllRequestFromServer();
    }

    protected override void LoadCharacterBehavior()
    {
    }
    
    //! 切换2D场景
    //NOTICE:CALLED IN OTTER DLG
    public void Change2DScene(int sceneid)
    {
        // An unknown scene id returns null and leaves the background unchanged.
        StoryConfig.StoryScene aScene = Singleton<StoryConfig>.Instance.GetScene(sceneid);
        if (aScene != null)
        {
            BaseLoader<CommonLoader>.Instance.StartLoad(aScene._TextureBundle, aScene._TextureAsset, OnTextureLoaded, null, true);
        }
    }

    void OnTextureLoaded(object obj, object param)
    {
        Texture asset = obj as Texture;
        if (asset != null && _SceneBg != null)
        {
            // Sets the shared material, so every renderer using that material shows the new
            // texture.
            _SceneBg.GetComponent<Renderer>().sharedMaterial.mainTexture = asset;
        }
    }

    public void LoadNPCCharacterBehavior(int npcid)
    {
        if(_NPCManager != null)
        {
            _NPCManager.AddNpc(npcid);
        }
    }

    //NOTICE:CALLED IN OTTER DLG
    public void ClearNPC()
    {
        if (_NPCManager != null)
        {
            _NPCManager.ClearNpc();
        }  
    }

    //! 切换剧情对话
    //NOTICE:CALLED IN OTTER DLG
    public void ShowTalkSection(int storyid, UIFrameNotificationTalk.OnTalkFinishDelegate cb, sNotice n)
    {
        NotificationUI aNotificationUI = _UI as NotificationUI;
        StoryConfig.StoryTalkBlock aStoryTalkBlock = Singleton<StoryConfig>.Instance.GetStoryTalkContent(storyid);
        string content = aStoryTalkBlock._Content;
        //! 根据需要切换背景
        Change2DScene(Convert.ToInt32(aStoryTalkBlock._TalkScene));

        TalkSection aTalkSection = new TalkSection(content);
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentTalkSection = aTalkSection;
        aNotificationUI.GetFrameCollection().Show("Talk", null);

        UIFrameNotificationTalk aNotice = aNotificationUI.GetFrameCollection().Get<UIFrameNotificationTalk>("Talk");
        aNotice.SetFinishEvent(cb, n);
    }    
}
