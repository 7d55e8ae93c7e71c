using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace SOLLENEX
{
    /// <summary>
    /// Called on the playback thread, not the UI thread, so handlers must marshal to a form
    /// themselves.
    /// </summary>
    public delegate void CallbackDelegate(Bitmap bmp, bool isEndFrame, long sourceFrameIndex);

    public partial class FFMPEG
    {
        /// <summary>
        /// Volatile so the playback thread sees StopVideo without locking; it is also the
        /// one-at-a-time guard.
        /// </summary>
        private static volatile bool m_playVideo = false;
        public static CallbackDelegate OnVideoFrame = null;

        /// <summary>
        /// 播放视频（新开启线程）
        /// </summary>
        /// <param name="filePath">视频总文件路径</param>
        /// <param name="startFrame">一个起始帧号，0代表从头播放</param>
        /// <returns>false表示调用失败，true表示调用成功</returns>
        public static bool PlayVideoAsync(string filePath, long startFrame, int frameStep)
        {
            if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath) || frameStep <= 0)
                return false;

            // Only one playback may run at a time; a second start is refused.
            if (m_playVideo == true)
                return false;

            // Refused without a callback, since decoded frames would have nowhere to go.
            if (OnVideoFrame == null)
                return false;

            // A negative start frame is clamped to 0, so -5 plays from the start.
            FFmpegPlayArgs param = new FFmpegPlayArgs(filePath, Math.Max(0, (int)startFrame), frameStep);

            // Set before the thread starts so IsPlaying is already true when this returns.
            m_playVideo = true;

            Thread playVideoThread = new Thread(PlayVideo);
            // Background, so an open video never keeps the process alive on exit.
            playVideoThread.IsBackground = true;
            playVideoThread.Start(param);

            return true;
        }

        /// <summary>
        /// 播放视频（新开启线程）
        /// </summary>
        /// <param name="filePath">视频总文件路径</param>
        /// <param name="startFrame">一个起始帧号，0代表从头播放</param>
        /// <returns>false表示调用失败，true表示调用成功</returns>
        public static bool PlayVideoAsync(string filePath, long startFrame)
        {
            // A step of 1 decodes and hands over every frame.
            return PlayVideoAsync(filePath, startFrame, 1);
        }

        /// <summary>
        /// 停止播放视频
        /// </summary>
        public static void StopVideo()
        {
            // Only asks the thread to stop; frames already being handed over may still arrive.
            m_playVideo = false;
        }

        /// <summary>
        /// 查询播放状态
        /// </summary>
        /// <returns>false为停止状态，true为播放状态</returns>
        public static bool IsPlaying()
        {
            return m_playVideo;
        }
    }
}

/// <summary>
/// Bundles the arguments because Thread.Start takes a single object.
/// </summary>
internal sealed class FFmpegPlayArgs
{
    public string FilePath;
    public long StartFrame;
    public int FrameStep;

    public FFmpegPlayArgs(string filePath, long startFrame, int frameStep)
    {
        this.FilePath = filePath;
        this.StartFrame = startFrame;
        this.FrameStep = frameStep;
    }
}
