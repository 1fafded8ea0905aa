/// <summary>
/// An empty class with only a parameterless constructor, holding no state.
/// </summary>
public class UnityKopiLuaEx
{
    public UnityKopiLuaEx()
    { }
}
