// Stand-in for MobileMovieTexture (namespace MMT): holds the movie it is given; no decoder here, so nothing plays and onFinished never fires.
using UnityEngine;

namespace MMT
{
    /// <summary>Plays a movie onto a texture; here it only keeps the movie's settings and play state.</summary>
    public class MobileMovieTexture : MonoBehaviour
    {
        public delegate void OnFinished(MobileMovieTexture sender);

        public event OnFinished onFinished;

        public string m_MoviePath;
        public string starName;
        public string packageName;
        public string imagePath;
        public string audioPath;
        public bool scaleByImage;
        public float scale;
        public bool flag;
        public bool isPlaying;

        public void SetResource(string star, string package, string image, string movie, string audio, bool scaleBySource, float scaleValue, bool flag = false)
        {
            starName = star;
            packageName = package;
            imagePath = image;
            m_MoviePath = movie;
            audioPath = audio;
            scaleByImage = scaleBySource;
            scale = scaleValue;
            this.flag = flag;
        }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }
}
