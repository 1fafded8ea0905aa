/*
 * Holds named text colors as bracketed six-digit hex strings, meant to be prefixed to display
 * text; the component has no fields or behavior of its own.
 */
using UnityEngine;

public class ColorDefine : MonoBehaviour
{
    public const string Black  = "[000000]";
    public const string White  = "[FFFFFF]";
    public const string Grey   = "[888888]";
    public const string Gold	= "[FDD017]";
    public const string Red    = "[FF0000]";
    public const string Orange = "[F87217]";
    public const string Yellow = "[FAF8CC]";
    public const string Green  = "[4E8975]";
    public const string Blue   = "[82CAFF]";
    public const string Cyan   = "[00FFFF]";
    public const string Purple = "[8E35EF]";
}
