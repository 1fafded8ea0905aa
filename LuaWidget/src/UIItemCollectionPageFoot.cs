/*
 * Text page foot: Init stores the page count, and SetPage writes the zero-based current page as a
 * one-based "current / total" label.
 */
using UnityEngine;

public class UIItemCollectionPageFoot : MonoBehaviour {

    private UILabel _DefaultLabel;
    protected int _Total;
    protected int _Current;

	void Awake () {
        _DefaultLabel = GetComponent<UILabel>();
        if (_DefaultLabel == null)
            _DefaultLabel = GetComponentInChildren<UILabel>();
	}

    public virtual void Init(int total)
    {
        _Total = total;
    }

    public virtual void SetPage(int cur)
    {
        _Current = cur;
        if (_DefaultLabel != null)
        {
            int showCur = _Current + 1;
            // E.g. cur 2 of 5 shows "3 / 5", while an empty collection shows "0 / 0" rather than
            // "1 / 0".
            if (_Total == 0)
                showCur = 0;
            _DefaultLabel.text = string.Format("{0} / {1}", showCur, _Total);
        }
    }
}
