using UnityEngine;

public class GyroscopeGameUI : MonoBehaviour
{
	public UILabel _CountLB;
	int _CurrentCount;

	// Use this for initialization
	void Start ()
	{
	}

	/// <summary>
	/// The count resets whenever the UI is re-enabled, though the label refreshes only on the next
	/// set or add.
	/// </summary>
	void OnEnable()
	{
		_CurrentCount = 0;
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	public void SetCount(int count)
	{
		_CurrentCount = count;
		RefreshUI();
	}

	public void AddCount()
	{
		++_CurrentCount;
		RefreshUI();
	}
	
	void RefreshUI()
	{
		if(_CountLB != null)
		{
			_CountLB.text = _CurrentCount.ToString();
		}
	}
}
