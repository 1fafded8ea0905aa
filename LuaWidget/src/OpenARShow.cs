/*
 * Makes the attached button switch to the AR show scene when clicked.
 */
using UnityEngine;

public class OpenArShow : MonoBehaviour
{
	void Start()
	{
		UIButton btn = GetComponent<UIButton>();
		EventDelegate.Add(btn.onClick,OpenPanle);
	}
	
	void OpenPanle()
	{
        GameStateController.Instance.SwitchToARShowScene();
	}
}
