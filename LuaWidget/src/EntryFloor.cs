/*
 * Forwards trigger enter and exit to GameEntryUI, passing the colliding object's name as the side.
 */
using UnityEngine;

//底板Trigger
public class EntryFloor : MonoBehaviour
{
    public GameEntryUI Menu;

    void OnTriggerEnter(Collider collider)
    {
        Menu.EnterBoundary(collider.gameObject.name);

        ATrace.Log("Enter Trigger");
    }

    void OnTriggerExit(Collider collider)
    {
        Menu.ExitBoundary();
    }
}
