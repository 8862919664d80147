// Stand-in for the Unity engine: video playback. A video has no frames here: played, it ends at once.
using System;

namespace UnityEngine.Video
{
    public enum VideoAudioOutputMode { None, AudioSource, Direct }
    public enum VideoSource { VideoClip, Url }
    public enum VideoRenderMode { CameraFarPlane, CameraNearPlane, RenderTexture, MaterialOverride, APIOnly }

    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);

        public event EventHandler prepareCompleted;
        public event EventHandler started;
        public event EventHandler loopPointReached;
        public event ErrorEventHandler errorReceived;

        public VideoSource source { get; set; }
        public VideoClip clip { get; set; }
        public string url { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public Camera targetCamera { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool skipOnDrop { get; set; } = true;
        public bool waitForFirstFrame { get; set; } = true;
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public double time { get; set; }
        public float playbackSpeed { get; set; } = 1f;

        /// <summary>
        /// Finishes at once and raises prepareCompleted inside the call, unlike Unity, where
        /// preparing is asynchronous.
        /// </summary>
        public void Prepare() { isPrepared = true; prepareCompleted?.Invoke(this); }
        /// <summary>Plays the video: it has no frames to show, so it starts and reaches its end on the next frame.</summary>
        public void Play()
        {
            if (!isPrepared) Prepare();
            isPlaying = true;
            started?.Invoke(this);
            Engine.Later(0f, () =>
            {
                if (!isPlaying) return;
                if (!isLooping) isPlaying = false;
                loopPointReached?.Invoke(this);
            });
        }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; isPrepared = false; time = 0; }
    }
}
