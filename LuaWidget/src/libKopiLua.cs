/*
 * Empty class; ReadLua exposes an instance to Lua as libLuaApi.
 */
using UnityEngine;
using KopiLua;
using LuaWidget;

public class libKopiLua
{
    public libKopiLua()
    {
    }
}
