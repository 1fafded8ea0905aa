/*
 * Animates the label's original text with one to three trailing dots, driven by a timer built with
 * 0.5f.
 */
using UnityEngine;

public class Uploading : MonoBehaviour
{

    UILabel _UIText;

    private string uploadTips;
	
    CrudeElapsedTimer timer = new CrudeElapsedTimer(0.5f);
	
    // Use this for initialization
    private void Start()
    {
        _UIText = transform.GetComponent<UILabel>();

        // The label's text at start is kept as the base the dots are added to.
        uploadTips = _UIText.text;
    }

    // Update is called once per frame
    private void Update()
    {
        timer.Advance(Time.deltaTime);

        // TimeOutCount 1 to 3 adds that many dots. At 4 the plain text returns and the timer
        // resets, so the cycle repeats; other counts leave the label unchanged.
        switch (timer.TimeOutCount)
        {
            case 1:
                _UIText.text = string.Format("{0} .", uploadTips);
                break;
            case 2:
                _UIText.text = string.Format("{0} . .", uploadTips);
                break;
            case 3:
                _UIText.text = string.Format("{0} . . .", uploadTips);
                break;
            case 4:
                _UIText.text = uploadTips;
                timer.Reset();
                break;
            default:
                break;
        }
    }
}
