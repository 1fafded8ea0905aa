// Stand-in for the Moments GIF recorder: no frames are captured here; a recording ends at once with no frames and no file.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Moments
{
    /// <summary>Records the camera's frames to a GIF; here it holds no frames.</summary>
    public class Recorder : MonoBehaviour
    {
        public delegate void OnLoadedFrameDelegate(List<Texture2D> frames);

        public System.Action OnRecordDone;

        /// <summary>Called with a worker id and the saved file's path once a GIF is written; never, here.</summary>
        public System.Action<int, string> OnFileSaved;

        /// <summary>Ends the recording at once, with no frame.</summary>
        public void Record()
        {
            if (OnRecordDone != null) OnRecordDone();
        }

        /// <summary>Coroutine handing the recorded frames (none) to the callback.</summary>
        public IEnumerator ProcessGifFrame(OnLoadedFrameDelegate onLoaded)
        {
            yield return null;
            onLoaded(new List<Texture2D>());
        }

        /// <summary>There are no frames to save, so no file is written.</summary>
        public void SaveGifFrameToLocal() { }
    }
}
