/*
 * Takes a screenshot of the current screen as a first-frame thumbnail and starts and stops a
 * recorder component while showing a watermark overlay. BeginRec waits for the end of the frame,
 * reads the screen, scales it to 320x480, keeps it as JPG bytes in fristFrameImageByte, then
 * StartRec enables WaterMarking and starts the recorder. EndRec hides the overlay and stops it.
 * The public members return or do nothing when _Rec is null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShareRecManager : MonoSingleton<ShareRecManager> {
	public RecBase _Rec;
	WaterMarking mask;
	public byte[] fristFrameImageByte;
	public int RecTime =8;
	void Awake()
    {
		// Reuses a ShareREC_android already on this object and adds one only if none is found.
		_Rec = GetComponent<ShareREC_android>();
		if (_Rec == null)
		{
			_Rec = gameObject.AddComponent<ShareREC_android>();
		}
		_Rec.isRec = false;
		mask = GetComponent<WaterMarking>();
		// The overlay stays hidden until StartRec enables it.
		mask.enabled = false;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// Centers the old image in the new canvas, offset by half the size difference. For example, 4
	/// wide into 6 gives x_offset 1, so source column 0 lands at column 1. Uncovered cells keep the
	/// default Color32, and a smaller canvas crops around the center.
	/// </summary>
	public static Color32[] ResizeCanvas(IList<Color32> pixels, int oldWidth, int oldHeight,int width, int height)
	{
		Color32[] result = new Color32[width * height];

		int x_offset = (width - oldWidth) / 2;
		int y_offset = (height - oldHeight) / 2;

		for (int row = 0; row < height; ++row)
		{
			int source_y = row - y_offset;

			if (source_y < 0) continue;

			if (source_y >= oldHeight) break;

			for (int col = 0; col < width; ++col)
			{
				int source_x = col - x_offset;

				if (source_x < 0) continue;

				if (source_x >= oldWidth) break;

				int source_pos = source_y * oldWidth + source_x;
				int result_pos = row * width + col;

				result[result_pos] = pixels[source_pos];
			}
		}
		return result;
	}
	public bool IsRec
    {
        get
        {
			if (_Rec == null)
				return false;
			return _Rec.isRec;
		}
    }
	public RecBase.OnRecorderStopped StopEvent
    {
        set
        {
			if (_Rec == null)
				return ;
			_Rec.OnRecorderStoppedEvent=value;
		}
    }
	public bool SaveToLocal()
    {
		if (_Rec == null)
			return false;
		return _Rec.SaveToLocal();
    }

	public string GetLastVideoPath()
    {
		if (_Rec == null)
			return null;
		return _Rec.GetLastVideoPath();
	}
	public void CleanCache()
    {
		if (_Rec == null)
			return;
		_Rec.CleanCache();
	}
	public void BeginRec()
    {
		if (_Rec == null)
			return ;
		StartCoroutine(DoCaptureScreenAndSave());
	}

	public IEnumerator DoCaptureScreenAndSave()
	{
		// ReadPixels needs the frame to be fully rendered, hence the wait.
		yield return new WaitForEndOfFrame();

		int width = Screen.width;
		int height =  Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		//需要获取区域  
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0,true);

		Texture2D scaled = ScaleTexture(tex, 320, 480);
		fristFrameImageByte = scaled.EncodeToJPG();
		Destroy(scaled);
		Destroy(tex);
		// The thumbnail is taken before the overlay is enabled, so it does not include the
		// watermark.
		StartRec();
	}
	
	Texture2D ScaleTexture(Texture2D source, int targetWidth, int targetHeight)
	{
		Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);

		float xPercent = 1.0f / (float)targetWidth;
		float yPercent = 1.0f / (float)targetHeight;

		for (int y = 0; y < result.height; y++)
		{
			for (int x = 0; x < result.width; x++)
			{
				// Uses normalized coordinates x/width, so output column 160 of 320 samples the
				// source at 0.5 whatever its size.
				Color newColor = source.GetPixelBilinear((float)x / result.width, (float)y / result.height);

				result.SetPixel(x, y, newColor);
			}
		}

		result.Apply();
		return result;
	}
	void StartRec()
    {
		mask.enabled = true;
		_Rec.BeginRec();
	}
	public void EndRec()
    {
		if (_Rec == null)
			return;
		mask.enabled = false;
		_Rec.EndRec();
    }
}
