/*
 * UI for the face mode. Its buttons return to the map, switch the camera through the current
 * ARFaceExercise, and save a screenshot. ShowFaceFrame toggles the face guide object, which
 * ARFaceExercise shows whenever no face is tracked.
 */
using UnityEngine;

public class ARFaceUI : GameUI
{
    public GameObject showFace;

    void Awake()
    {
        base.Awake();
        if (mFrameCollection == null)
        {
            mFrameCollection = gameObject.GetComponent<UIFrameCollection>();
        }
    }

    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();
    }

    //反转前后置摄像头
	public void OnSwitch()
	{
		GameStateController.Instance.GetCurrentExercise<ARFaceExercise>().OnSwitch();
	}

	public void ShowFaceFrame(bool value = false)
	{
        showFace.SetActive(value);
	}

    public void OnPicture()
    {
        int width = Screen.width;
        int height = Screen.height;
        Texture2D screenShot = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Reads the whole screen from the active render target. The PNG bytes are encoded before
        // the texture is compressed.
        screenShot.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);
        byte[] bytes = screenShot.EncodeToPNG();
        screenShot.Compress(false);
        System.DateTime now = System.DateTime.Now;
        // The name is precise only to the second, so two shots in the same second share a file
        // name and the later one overwrites the earlier.
        string filename = now.ToString("yyyy-MM-dd-HH-mm-ss");
        string fullname = Application.persistentDataPath + "/allstar_" + filename + ".png";
        System.IO.File.WriteAllBytes(fullname, bytes);
    }
}
