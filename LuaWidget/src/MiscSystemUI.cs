/*
 * A UIBaseWithGlobal screen that adds nothing beyond calling the base Awake.
 */
using UnityEngine;

public class MiscSystemUI : UIBaseWithGlobal {
    protected void Awake()
    {
        base.Awake();
    }
}
