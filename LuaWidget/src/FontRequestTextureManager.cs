/*
 * Makes the font rasterize every character of a text asset loaded from Resources, then keeps the
 * font material's texture; Start runs this once.
 */
using UnityEngine;

public class FontRequestTextureManager : MonoSingleton<FontRequestTextureManager>
{

    
    public Font baseFont = null;

    private Texture _FontTexture = null;

    static string chineseTxt = null;

    public void FixBrokenWord()
    {
        // The static cache is shared by all instances, so the asset is loaded and converted to a
        // string only once per run.
        if(chineseTxt == null)
        {
            TextAsset c = Resources.Load("chinesewords") as TextAsset;
            chineseTxt = c.ToString();
        }
        


        baseFont.RequestCharactersInTexture(chineseTxt);
        _FontTexture = baseFont.material.mainTexture;
            
    }
	// Use this for initialization
	void Start () 
    {

        FixBrokenWord();
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
