/*
 * Mail detail screen. Fill shows the current mail's title and body, parses its award field into
 * items and adds one award cell per item. Buttons request the award from the server, return to
 * "Systems", or switch the game state to home.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UIFrameMailDetail : UIFrameWithScrollView {


    public UILabel _Title;

    public UILabel _Body;

   

    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        _Collection.ClearItems();

        // Requires _CurrentMail to be set, as the mail list does before opening this frame; a null
        // mail throws at the title assignment.
        AllStarProto.sMail mail = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._CurrentMail;

        _Title.text = mail.title;
        _Body.text = mail.body;


        // The award field is parsed by Stuff's constructor; each dictionary entry becomes one
        // cell, in dictionary order.
        RuntimePlayerData.Stuff stuff = new RuntimePlayerData.Stuff(mail.award);

        foreach(KeyValuePair<string,RuntimePlayerData.Stuff.StuffOne> kv in stuff.dic)
        {
            RuntimePlayerData.Stuff.StuffOne one = kv.Value;
            
            CreateItem(one);
        }
       

        _Grid.Reposition();
    }

    public UIMailAwardItem CreateItem(RuntimePlayerData.Stuff.StuffOne data)
    {
        UIMailAwardItem item = _Collection.CreateItem<UIMailAwardItem>();
        item.Fill(data, null);


        return null;
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToHome();
        
    }

    public void OnGetAward() 
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>().GetMailAwardFromServer();
    }

    public void OnClose()
    {
        _ParentCollection.Show("Systems");
    }
}
