/*
 * Lets a drag scrub the camera along a path. The horizontal drag is scaled down and added to the
 * animator's percentage in loop mode, or subtracted in reverse-loop mode. The result is wrapped
 * back into 0..1 before seeking. Start falls back to the first CameraPathAnimator in the scene
 * when none is assigned.
 */
using UnityEngine;

public class AvatarLogic : BaseLogic {

	public CameraPathAnimator _CameraPathAnimator;
	
	protected override void Start()
	{
		if (_CameraPathAnimator == null)
		{
			_CameraPathAnimator = GameObject.FindObjectOfType<CameraPathAnimator>();
		}

		base.Start();
	}
	
	void OnLevelLoaded(object obj)
	{
	}
	
	/// <summary>
	/// Only loop and reverseLoop are swapped; any other mode is left as it is.
	/// </summary>
	public void ChangeRotateCamDir()
	{
		if (_CameraPathAnimator.animationMode == CameraPathAnimator.animationModes.loop)
		{
			_CameraPathAnimator.animationMode = CameraPathAnimator.animationModes.reverseLoop;
		} 
		else if (_CameraPathAnimator.animationMode == CameraPathAnimator.animationModes.reverseLoop)
		{
			_CameraPathAnimator.animationMode = CameraPathAnimator.animationModes.loop;
		}
	}
	
	protected override void OnDrag(DragGesture gesture)
	{
		// Divides the gesture's own LastDelta in place, so later readers see the scaled value; a
		// drag of 200 units moves 1.0, the whole path.
		gesture.LastDelta.x /= 200.0f;

		float deltaTime = gesture.LastDelta.x;

		float percent = _CameraPathAnimator.percentage;

        if (_CameraPathAnimator.animationMode == CameraPathAnimator.animationModes.loop)
		{
			percent = percent + deltaTime;
		} 
        else if (_CameraPathAnimator.animationMode == CameraPathAnimator.animationModes.reverseLoop)
		{
			percent = percent - deltaTime;
		}

		// Wraps at both ends: -0.1 becomes 0.9 and 1.1 becomes 0.1.
		if (percent < 0) percent = percent + 1.0f;
		if (percent > 1) percent = percent - 1.0f;

		_CameraPathAnimator.Seek(percent);
	}
}
