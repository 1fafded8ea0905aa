/*
 * Plays a recording on tap. In AR show it loads the exercise's mp3.bytes as raw 32-bit float
 * samples and plays them as a mono clip. Outside AR show it replays the microphone recording, but
 * only when UploadDataTool is in record mode and MicroPhoneInput has data.
 */
using UnityEngine;

/**
 *点击录音块触发的事件
 */
public class ReactionTNodeRecord : ReactionTNodeBase
{
    private static MicroPhoneInput.OnPlayOver ot = null;

    /// <summary>
    /// 点击录音块加载并播放录音
    /// </summary>
    public void OnStartRecord()
    {
        ARShowExercise exercise = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        string url = exercise.GetFullPath() + "mp3.bytes";
        StartCoroutine(BaseLoader<ZipLoader>.Instance.StartLoadWWWObject(url, OnRecordLoaded));
    }

    protected void OnRecordLoaded(object obj, object param)
    {
        WWW wwwObj = obj as WWW;
        if (null != wwwObj)
        {
            byte[] yourBytes = wwwObj.bytes;
            // Four bytes make one sample, and trailing bytes beyond a multiple of four are
            // dropped: 10 bytes give 2 samples.
            float[] floats = new float[yourBytes.Length / 4];

            for (int i = 0; i < floats.Length; i++)
            {
                // The bytes are read as little-endian. On big-endian machines each 4-byte group is
                // reversed in place before conversion.
                if (!System.BitConverter.IsLittleEndian)
                    System.Array.Reverse(yourBytes, i * 4, 4);
                floats[i] = System.BitConverter.ToSingle(yourBytes, i * 4);
            }

            // The samples are played at MicroPhoneInput._SamplingRate.
            AudioClip clip = AudioClip.Create("playRecordClip", floats.Length, 1, MicroPhoneInput._SamplingRate, false, false);
            clip.SetData(floats, 0);
            MonoSingleton<SoundManager>.Instance.StartPlaySoundOnly(clip);
        }
    }


     public override void DoReaction(bool isAR = false)
     {
         base.DoReaction(isAR);
         if (isAR)
         {
             Debug.Log("_-------------------OnStartRecord-----------------");
             OnStartRecord();
         }
         else if (MonoSingleton<UploadDataTool>.Instance.GetRecordModel() && MicroPhoneInput.getInstance().HasData()) //结束录音的时候不做播放动作
         {
             MicroPhoneInput.getInstance().PlayRecord(delegate()
             {
                 Debug.Log("--------player over-------");
             }); 
         }
     }
}
