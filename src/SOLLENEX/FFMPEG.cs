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
        /// Playback thread: decodes every frame in order and hands the chosen ones to OnVideoFrame,
        /// holding one back so that only the last one handed over is marked as the end frame.
        /// </summary>
        private static unsafe void PlayVideo(object param)
        {
            FFmpegPlayArgs args = (FFmpegPlayArgs)param;
            AVFormatContext* format = null;
            AVCodecContext* codecContext = null;
            AVPacket* packet = null;
            AVFrame* frame = null;
            SwsContext* sws = null;
            Bitmap heldFrame = null;
            long heldIndex = 0;
            try
            {
                AVCodec* codec;
                if (Module1.avformat_open_input(&format, args.FilePath, null, null) < 0 || Module1.avformat_find_stream_info(format, null) < 0)
                    return;
                // AVMEDIA_TYPE_VIDEO is 0.
                int streamIndex = Module1.av_find_best_stream(format, 0, -1, -1, &codec, 0);
                if (streamIndex < 0)
                    return;
                // AVFormatContext.streams at 48, AVStream.codecpar at 208.
                AVStream* stream = (*(AVStream***)((byte*)format + 48))[streamIndex];
                codecContext = Module1.avcodec_alloc_context3(codec);
                if (Module1.avcodec_parameters_to_context(codecContext, *(AVCodecParameters**)((byte*)stream + 208)) < 0 || Module1.avcodec_open2(codecContext, codec, null) < 0)
                    return;
                packet = Module1.av_packet_alloc();
                frame = Module1.av_frame_alloc();
                byte** dst = stackalloc byte*[4];
                int* dstStride = stackalloc int[4];
                long frameIndex = 0;
                while (m_playVideo)
                {
                    int ret = Module1.avcodec_receive_frame(codecContext, frame);
                    if (ret == -11)
                    {
                        // AVERROR(EAGAIN): feed the next packet of the stream; at the end of the file a null
                        // packet flushes the decoder, a second flush fails and ends the loop.
                        if (Module1.av_read_frame(format, packet) < 0)
                        {
                            if (Module1.avcodec_send_packet(codecContext, null) < 0)
                                break;
                        }
                        else
                        {
                            // AVPacket.stream_index at 36.
                            if (*(int*)((byte*)packet + 36) == streamIndex)
                                Module1.avcodec_send_packet(codecContext, packet);
                            Module1.av_packet_unref(packet);
                        }
                    }
                    else if (ret < 0)
                    {
                        // AVERROR_EOF once flushed, or a decoding error.
                        break;
                    }
                    else
                    {
                        if (frameIndex >= args.StartFrame && (frameIndex - args.StartFrame) % args.FrameStep == 0)
                        {
                            // AVFrame.data at 0, linesize at 64, width 104, height 108, format 116; AV_PIX_FMT_BGR24 is 3.
                            int width = *(int*)((byte*)frame + 104);
                            int height = *(int*)((byte*)frame + 108);
                            sws = Module1.sws_getCachedContext(sws, width, height, *(int*)((byte*)frame + 116), width, height, 3, 2, null, null, null);
                            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                            BitmapData bits = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                            dst[0] = (byte*)bits.Scan0;
                            dstStride[0] = bits.Stride;
                            Module1.sws_scale(sws, (byte**)frame, (int*)((byte*)frame + 64), 0, height, dst, dstStride);
                            bmp.UnlockBits(bits);
                            if (heldFrame != null)
                                OnVideoFrame(heldFrame, false, heldIndex);
                            heldFrame = bmp;
                            heldIndex = frameIndex;
                        }
                        frameIndex++;
                    }
                }
            }
            finally
            {
                Module1.sws_freeContext(sws);
                Module1.av_frame_free(&frame);
                Module1.av_packet_free(&packet);
                Module1.avcodec_free_context(&codecContext);
                Module1.avformat_close_input(&format);
                if (heldFrame != null)
                    OnVideoFrame(heldFrame, true, heldIndex);
                m_playVideo = false;
            }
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
