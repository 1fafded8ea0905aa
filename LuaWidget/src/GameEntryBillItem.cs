/*
 * One ranking row, with labels for a player's name and score.
 */
using UnityEngine;

using HutongGames.PlayMaker;
using AllStarProto;
using Google.ProtocolBuffers;

public class GameEntryBillItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel scoreLabel;
}
