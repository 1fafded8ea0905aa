/*
 * Plays a list of textures as a looping animation on a UITexture, showing the next frame each time
 * the countdown of `time` seconds runs out in Update. SetGifFrame hands over the frames, activates
 * the object and restarts the countdown, and destroying the component destroys every texture left
 * in that list. A helper also reads a whole file into bytes, returning an empty array when opening
 * or reading fails.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
public class AnimatedGifDrawer : MonoBehaviour
{
public string loadingGifPath;
	public Vector2 drawPosition;
	public UITexture ui;
	public byte[] giftBytes;
	public float coolTime;
	public float speed = 1f;
	private List<Texture2D> gifFrames = new List<Texture2D>();
	public float time = 0.2f;
	private int frameIndex;

	private void Awake()
	{	    	
		ui = GetComponent<UITexture>();
	}

	public void SetGifFrame(List<Texture2D> _gifFrames)
	{
		// The caller's list is kept by reference, so its textures are destroyed and the list
		// cleared when this component goes away.
		gifFrames = _gifFrames;
		gameObject.SetActive(true);
		coolTime = time;
	}

	public void SetGifBytes(byte[] bytes)
	{
		giftBytes = bytes;
	}

	void OnDestroy()
	{
		FlushMemory();
	}
	void FlushMemory()
	{
		if (gifFrames!=null)
		{
			for (int i = 0; i < gifFrames.Count; i++)
			{
				Flush(gifFrames[i]);
			}
			gifFrames.Clear();
		}
	}
	void Flush(Texture texture)
	{
		Destroy(texture);
	}

	private void Update()
	{
		coolTime-= Time.deltaTime;
		if (coolTime>0)
		{
			return;
		}
	
		// The interval is fixed by `time`. The frame index comes from a counter advanced once per
		// interval. For example, with speed 1, 4 frames and counter 37, index 37 %
		// 4 = 1 is shown.
		coolTime = time;
		if (gifFrames!=null&& gifFrames.Count>0)
		{
			// Speed scales the counter before the modulo: with speed 2 and 4 frames, counters 0,
			// 1, 2, 3 show frames 0, 2, 0, 2.
			Texture2D texture2D = gifFrames[(int)(frameIndex * speed) % gifFrames.Count];
			frameIndex++;
            if (texture2D != null && ui!=null)
			{
				ui.mainTexture = texture2D;
			}
		}

	}

	private byte[] ReadFile(string fileName)
	{
		FileStream FileStream = null;
		byte[] byteData = new byte[0];
		try
		{
			FileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader binaryReader = new BinaryReader(FileStream);
			binaryReader.BaseStream.Seek(0, SeekOrigin.Begin);
			byteData = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
			return byteData;
		}
		catch
		{
			return byteData;
		}
		finally
		{
			if (FileStream!=null)
			{
				FileStream.Close();
			}
		}
	}
}
