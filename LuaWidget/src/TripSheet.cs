/*
 * Item type with no members beyond those of UIItemBase.
 */
using UnityEngine;

public class TripSheet : UIItemBase
{
}
