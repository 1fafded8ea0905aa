/*
 * Character behaviour whose state-machine setup is empty, so it registers no states.
 */
using UnityEngine;

public class NPCCharacterBehavior : CharacterBehavior 
{
    protected override void MakeISM()
    {
    }
}
