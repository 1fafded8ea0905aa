/*
 * Records from the default microphone into a looping clip on this object's AudioSource, measures
 * input loudness while recording, and plays back either that clip or raw float samples loaded from
 * a file. A single instance is created lazily by getInstance on a new "MicObj" GameObject, and
 * RequireComponent supplies its AudioSource. StartRecord arms mTimer, and Update then counts
 * elapsed time into _CostTime until the timer expires. GetClipData turns the first whole seconds
 * of _CostTime into 32-bit float bytes, which SaveRecord writes to persistentDataPath and
 * ConvertAndPlay can decode back into a clip. SaveAllAudioState pauses other playing sources, and
 * SaveRecord later restarts them through RevertAudioState.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MicroPhoneInput : MonoBehaviour
{
	public delegate void OnPlayOver();

	public delegate void OnRecordEnd();

	private static MicroPhoneInput m_instance;
	/// <summary>
	/// Used for recording, for the sample count in GetClipData and for clips built in
	/// ConvertAndPlay, so these must agree for bytes to play back at the right speed.
	/// </summary>
	public static int _SamplingRate = 8000;
	public float loudness;
	public float sensitivity = 100f;
	/// <summary>
	/// Paces loudness sampling in Update to once per 0.3 seconds.
	/// </summary>
	private CrudeElapsedTimer volumTimer = new CrudeElapsedTimer(0.3f);
	private string fileName = "/mp3.bytes";
	private static string[] micArray;
	private CrudeElapsedTimer mTimer;
	private MicroPhoneInput.OnRecordEnd onRecordEndCallback;
	private MicroPhoneInput.OnPlayOver onPlayOverCallback;
	private AudioSource audioSource;
	private Hashtable _AllAudioState = new Hashtable();
	private float _CostTime;
	private bool _isPlaying;
	private float _hasPlayTime;
	/// <summary>
	/// Buffer of 256 output samples read by GetAveragedVolume1.
	/// </summary>
	private float[] data = new float[256];

	public static MicroPhoneInput getInstance()
	{
		// Device names are logged and missing devices reported, but the object is created even
		// when no microphone exists.
		if (MicroPhoneInput.m_instance == null)
		{
			MicroPhoneInput.micArray = Microphone.devices;
			if (MicroPhoneInput.micArray.Length == 0)
			{
				ATrace.LogError("Microphone.devices is null");
			}
			string[] array = Microphone.devices;
			for (int i = 0; i < array.Length; i++)
			{
				string message = array[i];
				ATrace.Log("device name = " + message);
			}
			if (MicroPhoneInput.micArray.Length == 0)
			{
				ATrace.LogError("no mic device");
			}
			GameObject gameObject = new GameObject("MicObj");
			MicroPhoneInput.m_instance = gameObject.AddComponent<MicroPhoneInput>();
		}
		return MicroPhoneInput.m_instance;
	}

	private void Start()
	{
		this.audioSource = base.GetComponent<AudioSource>();
		this.audioSource.Stop();
	}

	public float GetRecordTime()
	{
		return this._CostTime;
	}

	public void StartRecord(int recordTime, MicroPhoneInput.OnRecordEnd cb = null)
	{
		MicroPhoneInput.micArray = Microphone.devices;
		// mTimer is set before the device check, so with no device Update still times out and
		// raises the end callback.
		this.mTimer = new CrudeElapsedTimer((float)recordTime);
		this.volumTimer.Reset();
		this.onRecordEndCallback = cb;
		if (this.audioSource == null)
		{
			this.audioSource = base.GetComponent<AudioSource>();
		}
		this.audioSource.Stop();
		if (MicroPhoneInput.micArray.Length == 0)
		{
			ATrace.Log("No Record Device!");
			return;
		}
		this.audioSource.loop = false;
		// The live clip is played muted so the microphone input is not heard while recording.
		this.audioSource.mute = true;
		string[] array = Microphone.devices;
		for (int i = 0; i < array.Length; i++)
		{
			string deviceName = array[i];
			Microphone.End(deviceName);
		}
		// Null selects the default device; the clip loops and holds recordTime seconds, e.g. 5 s
		// at 8000 Hz is 40000 samples.
		this.audioSource.clip = Microphone.Start(null, true, recordTime, MicroPhoneInput._SamplingRate);
		this.audioSource.Play();
		this._CostTime = 0f;
		this._hasPlayTime = 0f;
		this._isPlaying = false;
	}

	public void SaveAllAudioState()
	{
		this._AllAudioState.Clear();
		AudioSource[] array = UnityEngine.Object.FindObjectsOfType<AudioSource>();
		for (int i = 0; i < array.Length; i++)
		{
			// Every AudioSource, this one included, is stored with its playing flag; only the
			// playing ones are paused.
			this._AllAudioState.Add(array[i], array[i].isPlaying);
			if (array[i].isPlaying)
			{
				array[i].Pause();
			}
		}
	}

	public void RevertAudioState()
	{
		IDictionaryEnumerator enumerator = this._AllAudioState.GetEnumerator();
		while (enumerator.MoveNext())
		{
			AudioSource audioSource = enumerator.Key as AudioSource;
			bool flag = (bool)enumerator.Value;
			// Only sources that were playing at save time are restarted; the table is not cleared
			// here.
			if (flag)
			{
				audioSource.Play();
			}
		}
	}

	public void SaveRecord()
	{
		this.mTimer = null;
		if (this.onRecordEndCallback != null)
		{
			this.onRecordEndCallback();
		}
		this.GenerateMp3(this.GetClipData());
		this.RevertAudioState();
	}

	public void StopRecord()
	{
		if (MicroPhoneInput.micArray.Length == 0)
		{
			ATrace.Log("No Record Device!");
			return;
		}
		Microphone.End(null);
		this.audioSource.Stop();
		this.mTimer = null;
	}

	public bool HasData()
	{
		return this.audioSource.clip != null;
	}

	public byte[] GetClipData()
	{
		if (this.audioSource.clip == null)
		{
			ATrace.Log("GetClipData audio.clip is null");
			return null;
		}
		// Only whole seconds count: _CostTime 3.7 gives 3 * 8000 = 24000 samples, 96000 bytes;
		// under one second gives zero bytes and a null result.
		int num = Mathf.FloorToInt(this._CostTime) * MicroPhoneInput._SamplingRate;
		float[] array = new float[this.audioSource.clip.samples];
		this.audioSource.clip.GetData(array, 0);
		byte[] array2 = new byte[num * 4];
		for (int i = 0; i < num; i++)
		{
			// BitConverter writes each float in this machine's byte order.
			byte[] bytes = BitConverter.GetBytes(array[i]);
			array2[i * 4] = bytes[0];
			array2[i * 4 + 1] = bytes[1];
			array2[i * 4 + 2] = bytes[2];
			array2[i * 4 + 3] = bytes[3];
		}
		if (array2 == null || array2.Length <= 0)
		{
			ATrace.Log("GetClipData intData is null");
			return null;
		}
		return array2;
	}

	public void ConvertAndPlay(byte[] array)
	{
		if (array == null)
		{
			return;
		}
		float[] array2 = new float[array.Length / 4];
		for (int i = 0; i < array2.Length; i++)
		{
			if (!BitConverter.IsLittleEndian)
			{
				// Bytes are treated as little-endian; on big-endian machines each group is
				// reversed in the caller's array before decoding.
				Array.Reverse(array, i * 4, 4);
			}
			array2[i] = BitConverter.ToSingle(array, i * 4);
		}
		AudioSource audioSource = this.audioSource;
		// Clearing the clip first means a new mono clip sized to the decoded samples is created on
		// every call.
		audioSource.clip = null;
		if (audioSource.clip == null)
		{
			audioSource.clip = AudioClip.Create("playRecordClip", array2.Length, 1, MicroPhoneInput._SamplingRate, false, false);
		}
		audioSource.clip.SetData(array2, 0);
		audioSource.mute = false;
		audioSource.Play();
	}

	private void GenerateMp3(byte[] bytes)
	{
		if (bytes == null)
		{
			return;
		}
		string path = Application.persistentDataPath + this.fileName;
		// The old file is deleted because FileInfo.OpenWrite does not truncate, so a shorter write
		// would leave stale trailing bytes.
		if (File.Exists(path))
		{
			File.Delete(path);
		}
		FileInfo fileInfo = new FileInfo(path);
		FileStream fileStream = fileInfo.OpenWrite();
		fileStream.Write(bytes, 0, bytes.Length);
		fileStream.Close();
	}

	public bool PlayRecord(MicroPhoneInput.OnPlayOver cb = null)
	{
		if (this.audioSource.clip == null)
		{
			ATrace.Log("audio.clip=null");
			return false;
		}
		this.onPlayOverCallback = cb;
		this.audioSource.mute = false;
		this.audioSource.loop = false;
		this.audioSource.Play();
		// Only this path starts the play-over timing in Update; ConvertAndPlay and ReplayRecord
		// never raise the callback.
		this._isPlaying = true;
		this._hasPlayTime = 0f;
		ATrace.Log("PlayRecord");
		return true;
	}

	public void StopPlayRecord()
	{
		if (null != this.audioSource)
		{
			this.audioSource.Stop();
			this._isPlaying = false;
			// Clearing the callback keeps it from firing after a manual stop.
			this.onPlayOverCallback = null;
		}
	}

	public void ClearRecord()
	{
		if (null != this.audioSource)
		{
			this.audioSource.clip = null;
			this._CostTime = 0f;
			this._hasPlayTime = 0f;
			this._isPlaying = false;
		}
	}

	/// <summary>
	/// Coroutine that must be run with StartCoroutine; it yields every frame until the file load
	/// finishes, then decodes and plays it.
	/// </summary>
	public IEnumerator ReplayRecord()
	{
		string url = string.Concat(new string[]
		{
			"file:///",
			Application.persistentDataPath,
			this.fileName
		});
		WWW www = new WWW(url);
		while (!www.isDone)
		{
			yield return 0;
		}
		byte[] datas = www.bytes;
		this.ConvertAndPlay(datas);
		www.Dispose();
		ATrace.Log("PlayRecord");
		yield break;
	}

	public float GetAveragedVolume1()
	{
		float num = 0f;
		this.audioSource.GetOutputData(this.data, 0);
		float[] array = this.data;
		for (int i = 0; i < array.Length; i++)
		{
			float f = array[i];
			num += Mathf.Abs(f);
		}
		// Mean absolute value of the 256 output samples from channel 0.
		return num / 256f;
	}

	public float GetAveragedVolume()
	{
		if (Microphone.IsRecording(null))
		{
			int num = 128;
			float[] array = new float[num];
			int position = Microphone.GetPosition(null);
			// Reads the 128 samples ending just before the write position; returns 0 until 129
			// samples exist, about 16 ms at 8000 Hz.
			int num2 = position - (num + 1);
			if (num2 >= 0)
			{
				this.audioSource.clip.GetData(array, num2);
				float num3 = 0f;
				for (int i = 0; i < num; i++)
				{
					float num4 = Mathf.Abs(array[i]);
					num3 += num4;
				}
				return num3 / (float)num;
			}
		}
		return 0f;
	}

	private void Update()
	{
		if (this.mTimer != null)
		{
			this.volumTimer.Advance(Time.deltaTime);
			this.mTimer.Advance(Time.deltaTime);
			if (this.volumTimer.TimeOutCount > 0)
			{
				// Mean amplitude is scaled by sensitivity, e.g. 0.02 * 100 gives loudness 2.
				this.loudness = this.GetAveragedVolume() * this.sensitivity;
				this.volumTimer.Reset();
			}
			this._CostTime += Time.deltaTime;
			// Stops capture after recordTime seconds but keeps the clip and _CostTime for saving
			// and playback, then tells the caller the recording has ended.
			if (this.mTimer.TimeOutCount > 0)
			{
				this.StopRecord();
				if (this.onRecordEndCallback != null) this.onRecordEndCallback();
			}
		}
		if (this._isPlaying)
		{
			this._hasPlayTime += Time.deltaTime;
			// The end is judged by elapsed frame time against the recorded duration, not by the
			// clip's end.
			if (this._hasPlayTime >= this._CostTime)
			{
				if (this.onPlayOverCallback != null)
				{
					this.onPlayOverCallback();
				}
				this._isPlaying = false;
			}
		}
	}
}
