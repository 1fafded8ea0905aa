/*
 * While enabled, draws a bar across the bottom of the screen and an icon. bloodValue counts up in
 * seconds and wraps to zero at tmpValue, which Start reads from ShareRecManager.RecTime.
 */
using UnityEngine;
public class WaterMarking : MonoBehaviour
{
	public Texture aTexture;
	public float bloodValue;
	public GUISkin theSkin;
	public Rect rctBloodBar;
	public Vector2 pos = new Vector2 (0, 0);
	public int width = 50;
	public int height = 50;
    public float imageAspect = 10;
	public float tmpValue =8;
	public float size=1;

	void Start ()
	{
		tmpValue = ShareRecManager.Instance.RecTime;
		size = Screen.height/15;
		rctBloodBar.y = Screen.height - 10;
		rctBloodBar.width = Screen.width;
	}
    void OnGUI ()
	{
		GUI.skin = theSkin;
		// The thumb size is Screen.height/15 in integer division, and the value is the elapsed
		// fraction bloodValue/tmpValue.
		GUI.HorizontalScrollbar(rctBloodBar, size, bloodValue / tmpValue, 1, 0, GUI.skin.GetStyle("HorizontalScrollbar"));
		GUI.HorizontalSlider(rctBloodBar, bloodValue, 0, tmpValue, GUI.skin.GetStyle("horizontalslider"), GUI.skin.GetStyle("horizontalsliderthumb"));

		DrawIcon();
	}

	void Update ()
	{
		bloodValue += Time.deltaTime;
		// With RecTime 8, the bar restarts from zero every 8 seconds.
		if (bloodValue >= tmpValue)
			bloodValue = 0;
	}

	void DrawIcon()
	{
		if (!aTexture) {
			Debug.LogError ("Assign a Texture in the inspector.");
			return;
		}
        GUI.DrawTexture(new Rect(pos.x, pos.y, width, height), aTexture, ScaleMode.ScaleToFit, true, imageAspect);
    }
}
