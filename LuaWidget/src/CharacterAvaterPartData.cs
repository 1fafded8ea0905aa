/*
 * Holds one avatar part: its bitmask identifier, display name, asset bundle and asset names,
 * object and material names, and the GameObject created for it. It can be built from an equip
 * record, a suit record, or explicit values. Callers set and read the loading flag through
 * SetLoading and GetLoading.
 */
using AllStarProto;
using UnityEngine;

public class CharacterAvaterPartData
{
    public GameObject Go;
    private bool IsLoading;

    /// <summary>
    /// Defaults to 1, which is the identifier CharacterEntireAvater gives ECA_FACE (1 &lt;&lt; 0).
    /// </summary>
    public int PartIdentifier = 1;
    public string Name = string.Empty;

    public string BundleName = string.Empty;
    public string AssetName = string.Empty;
    public string PartName = string.Empty;
    public string MaterialName = string.Empty;

    public CharacterAvaterPartData(sCEquip eq)
    {
        PartIdentifier = eq.part;
        Name = eq.name;

        BundleName = eq.bundlename;
        AssetName = eq.assetname;
        PartName = eq.objectname;
        MaterialName = eq.materialname;
    }

    public CharacterAvaterPartData(sCSuit suit)
    {
        // A suit can cover several parts, so its identifier is the sum of the '#'-separated
        // numbers in suitstrs. For example, "4#8" gives 12, which is hair plus top.
        PartIdentifier = CharacterEntireAvater.Str2Part(suit.suitstrs);
        Name = suit.name;

        BundleName = suit.bundlename;
        AssetName = suit.assetname;
        PartName = suit.objectname;
        MaterialName = suit.materialname;
    }

    public CharacterAvaterPartData(int part, string name, string bundle, string asset, string objectname)
    {
        PartIdentifier = part;
        Name = name;

        BundleName = bundle;
        AssetName = asset;
        PartName = objectname;
        // This path carries no material, so MaterialName stays empty rather than null.
        MaterialName = string.Empty;
    }

    public void SetLoading(bool b)
    {
        IsLoading = b;
    }

    public bool GetLoading()
    {
        return IsLoading;
    }
}
