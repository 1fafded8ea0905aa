/*
 * Records and plays back a voice clip through the MicroPhoneInput singleton and keeps the record
 * and play visuals in step. StartRecord saves the audio state and starts recording with
 * OnStopRecord as its callback. OnStopRecord swaps the visuals to playback, shows the length and
 * restores the audio state. While recording, Update lights each Volum indicator whose threshold
 * the current loudness reaches. RecordButtonVisible also switches UploadDataTool's record mode.
 */
using UnityEngine;

public class MicroPhoneUI : MonoBehaviour
{
    public GameObject _TakeRecord;

    public GameObject _UIVolumePlay;
    public GameObject _UIVolumeRecord;
    public UIButton _UIRecord;
    public UILabel _RecordTime;

    [HideInInspector]
    public MicroPhoneInput mMicroPhone;

    private volatile bool _recording = false;
    private bool _hasRecord = false;

    public Animator _VolumeAnim;
    public Animator _VolumeAnimButton;

    private Volum[] _VolumArray;

    void Start()
    {
        _VolumArray = transform.GetComponentsInChildren<Volum>(true);
        // mMicroPhone is set here, but Unity runs OnEnable before Start, which is why OnEnable and
        // OnDisable null-check it.
        mMicroPhone = MicroPhoneInput.getInstance();
    }

    void OnEnable()
    {
        _TakeRecord.SetActive(false);
        _recording = false;
        if (null != mMicroPhone)
        {
            mMicroPhone.StopPlayRecord();
        }
        // Each enable starts with record mode off; RecordButtonVisible turns it back on.
        MonoSingleton<UploadDataTool>.Instance.SetRecordModel(false);
    }

    void OnDisable()
    {
        if (null != mMicroPhone)
        {
            mMicroPhone.StopPlayRecord();
        }
        // Stops a recording still running when the panel is disabled, so the audio state is
        // restored.
        if (_recording)
        {
            StopRecord();
        }
    }

    void Update()
    {
        if (_recording)
        {
            for (int k = 0; k < _VolumArray.Length; k++)
            {
                Volum volum = _VolumArray[k];
                // Each indicator has its own threshold. For example, at loudness 0.5, indicators
                // at 0.3 and 0.5 show and one at 0.7 hides.
                if (mMicroPhone.loudness >= volum.volum)
                {
                    volum.gameObject.SetActive(true);
                }
                else
                {
                    volum.gameObject.SetActive(false);
                }
            }
        }
    }
    public void OpenRecord()
    {
        _TakeRecord.SetActive(true);
        _isPlaying = false;
    }
    public void CloseRecord()
    {
        _TakeRecord.SetActive(false);
        mMicroPhone.StopPlayRecord();
        _UIVolumePlay.SetActive(true);
        _RecordTime.gameObject.SetActive(false);
        _UIVolumePlay.SetActive(false);
    }

    /// <summary>
    /// start and stop work as a pair. Between StartRecord and OnStopRecord only start is true, so a
    /// second start is ignored. Afterwards only stop is true, so StopRecord cannot run twice.
    /// </summary>
    private bool start = false;
    private bool stop = false;
    public void StartRecord()
    {
        if (start == false)
        {
            mMicroPhone.SaveAllAudioState();
            mMicroPhone.StartRecord(30, OnStopRecord);
            _recording = true;
            _TakeRecord.SetActive(true);
            _UIVolumeRecord.SetActive(true);
            _RecordTime.gameObject.SetActive(false);
            _UIVolumePlay.SetActive(false);
            start = true;
            stop = false;
        }
    }

    public void StopRecord()
    {
        if (stop == false)
        {
            // OnStopRecord runs before the input is stopped, so the UI resets and stop is true
            // before StopRecord returns.
            OnStopRecord();
            mMicroPhone.StopRecord();
        }
    }
    void OnStopRecord()
    {
        start = false;
        stop = true;
        _recording = false;
        _isPlaying = false;
        _UIVolumeRecord.SetActive(false);
        _UIVolumePlay.SetActive(true);
        _VolumeAnim.Play("Base Layer.Idle");
        _VolumeAnimButton.Play("Base Layer.Idle");
        ShowTime();

        mMicroPhone.RevertAudioState();
    }

    private bool _isPlaying = false;
    public void PlayRecord()
    {
        if (_isPlaying)
        {
            _UIVolumePlay.SetActive(true);
            _VolumeAnim.Play("Base Layer.Idle");
            _VolumeAnimButton.Play("Base Layer.Idle");
            mMicroPhone.StopPlayRecord();
            _isPlaying = false;
        }
        else
        {
            // The play visuals and _isPlaying are set only when playback actually starts;
            // otherwise the button changes nothing.
            if (mMicroPhone.PlayRecord(PlayOver))
            {
                _UIVolumePlay.SetActive(true);
                _VolumeAnim.Play("Base Layer.Play");
                _VolumeAnimButton.Play("Base Layer.Play");
                _isPlaying = true;
            }
        }
    }

    public void PlayOver()
    {
        _isPlaying = false;
        _UIVolumePlay.SetActive(true);
        _VolumeAnim.Play("Base Layer.Idle");
        _VolumeAnimButton.Play("Base Layer.Idle");
    }

    void ShowTime()
    {
        _RecordTime.gameObject.SetActive(true);
        // Floors the length with a minimum of 1, so 0.4 shows "1'" and 7.9 shows "7'".
        _RecordTime.text = string.Format("{0}'", Mathf.Max(1, Mathf.FloorToInt(mMicroPhone.GetRecordTime())));
    }

    public void RecordButtonVisible(bool visible = false)
    {
        _UIRecord.gameObject.SetActive(visible);
        _hasRecord = visible;

        MonoSingleton<UploadDataTool>.Instance.SetRecordModel(visible);
    }

    /// <summary>
    /// Acts only in record mode, and shows the record panel only when a clip has been captured.
    /// </summary>
    public void ShowRecord()
    {
        if (_hasRecord)
        {
            if (mMicroPhone.HasData())
            {
                _TakeRecord.SetActive(true);
            }
            else
            {
                _TakeRecord.SetActive(false);
            }
        }
    }
}
