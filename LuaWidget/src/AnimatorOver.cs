/*
 * Opens the linked GlassSwitch when ActionOver is called, for example by an animation event; the
 * float argument is ignored.
 */
using UnityEngine;

public class AnimatorOver : MonoBehaviour {

    public GlassSwitch glassSwitch;
	
	public void ActionOver (float eventf) {
        if (glassSwitch != null)
        {
            glassSwitch.Open();
        } 
	}
}
