/*
 * Holds the ranking rows and the player's own row that GameEntryUI fills.
 */
using UnityEngine;
using System.Collections.Generic;

//排行榜界面Frame
public class EntryBillFrame : UIFrameBase
{
    public List<GameEntryBillItem> items = new List<GameEntryBillItem>();
    public GameEntryBillItem myItem;
}
