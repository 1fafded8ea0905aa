/*
 * A list entry that shows the icon of an equipment part or a suit. Fill passes the data to the
 * base class and then, by whether it casts to sCEquip or sCSuit, asks CharacterLoader to load the
 * icon texture from the item's bundle, passing the data back as the callback parameter. The
 * callback puts the texture on the UITexture found in Awake.
 */
using UnityEngine;
using AllStarProto;

public class AvatarItem : UIItemBase
{
    private UITexture _Texture;
    private MeshRenderer meshRenderer;

    // Use this for initialization
    void Awake () 
    {
        _Texture = GetComponentInChildren<UITexture>();
        meshRenderer = GetComponentInChildren<MeshRenderer>();
    }

    protected override void Start()
    {
        base.Start();

    }
    protected override void Update () 
    {
        base.Update();
    }
    public override void Fill(object data,ItemClickDelegate cb)
    {
        base.Fill (data, cb);

        sCEquip eq = data as sCEquip;
        if(eq != null)
        {
            StartLoadPart(eq);
        }
        sCSuit suit =data as sCSuit;
        if(suit != null)
        {
            StartLoadSuit(suit);
        }   
    }
    
    void StartLoadPart(sCEquip eq)
    {
        // The load is skipped when the bundle or asset name is empty, and the icon is then left as
        // it was.
        if(eq.bundlename != string.Empty && eq.assetname != string.Empty)
        {
            CharacterLoader.Instance.StartLoadTexture(eq.bundlename, eq.icon, OnLoadedPartTexture, eq);
        }
    }
    void StartLoadSuit(sCSuit suit)
    {
        if(suit.bundlename != string.Empty && suit.assetname != string.Empty)
        {
            CharacterLoader.Instance.StartLoadTexture(suit.bundlename, suit.icon, OnLoadedSuitTexture, suit);
        }
    }
    void OnLoadedPartTexture(object obj, object param)
    {
        sCEquip eq = param as sCEquip;
        Texture tx = obj as Texture;
        Transform trans = null;
        // Assigned even when obj is not a Texture, in which case the cast gives null.
        _Texture.mainTexture = tx;
    }
    void OnLoadedSuitTexture(object obj, object param)
    {
        sCSuit suit = param as sCSuit;
        Texture tx = obj as Texture;
        Transform trans = null;
        _Texture.mainTexture = tx;
        
    }
}
