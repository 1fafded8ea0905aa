/*
 * Screen with no behaviour of its own beyond UIBaseWithGlobal.
 */
using UnityEngine;


public class GameUI : UIBaseWithGlobal
{
}
