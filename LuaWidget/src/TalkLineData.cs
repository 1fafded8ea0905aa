using System;
using UnityEngine;

//événement déclenché dans chaque ligne du scénario
public class TalkLineData
{
    /// <summary>
    /// Values match the numeric event code written in a line's tag.
    /// </summary>
    public enum ENUMLINEEVENT
    {
        ENUMLE_NONE = 0,
        ENUMLE_SHOWROLE = 1,
        ENUMLE_SWITCHSCENE = 2,
    }

    public int              _RoleID;        //ID du personnage
    public ENUMLINEEVENT    _EType;         //Type d'événement déclenché par cette ligne
    /// <summary>
    /// When the tag has no event, this holds the role ID as text.
    /// </summary>
    public string           _Arg;           //Le paramètre de l'événement de cette ligne
    public string           _Content;       //contenu de cette phrase

    public TalkLineData( int roleid, ENUMLINEEVENT t, string arg, string content ) 
    {
        _RoleID = roleid;
        _EType = t;
        _Arg = arg;
        _Content = content;
    }
}
