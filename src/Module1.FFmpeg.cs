using System.Runtime.InteropServices;

/// <summary>
/// Native calls of the video player: FFmpeg 5.1 (libavformat 59, libavcodec 59, libavutil 57, libswscale 6).
/// </summary>
internal static unsafe partial class Module1
{
	[DllImport("libavformat.so.59")]
	internal static extern int avformat_open_input(AVFormatContext** ps, string url, AVInputFormat* fmt, void** options);
	[DllImport("libavformat.so.59")]
	internal static extern int avformat_find_stream_info(AVFormatContext* ic, void** options);
	[DllImport("libavformat.so.59")]
	internal static extern int av_find_best_stream(AVFormatContext* ic, int type, int wanted_stream_nb, int related_stream, AVCodec** decoder_ret, int flags);
	[DllImport("libavformat.so.59")]
	internal static extern int av_read_frame(AVFormatContext* s, AVPacket* pkt);
	[DllImport("libavformat.so.59")]
	internal static extern void avformat_close_input(AVFormatContext** s);
	[DllImport("libavcodec.so.59")]
	internal static extern AVCodecContext* avcodec_alloc_context3(AVCodec* codec);
	[DllImport("libavcodec.so.59")]
	internal static extern int avcodec_parameters_to_context(AVCodecContext* codec, AVCodecParameters* par);
	[DllImport("libavcodec.so.59")]
	internal static extern int avcodec_open2(AVCodecContext* avctx, AVCodec* codec, void** options);
	[DllImport("libavcodec.so.59")]
	internal static extern int avcodec_send_packet(AVCodecContext* avctx, AVPacket* avpkt);
	[DllImport("libavcodec.so.59")]
	internal static extern int avcodec_receive_frame(AVCodecContext* avctx, AVFrame* frame);
	[DllImport("libavcodec.so.59")]
	internal static extern void avcodec_free_context(AVCodecContext** avctx);
	[DllImport("libavcodec.so.59")]
	internal static extern AVPacket* av_packet_alloc();
	[DllImport("libavcodec.so.59")]
	internal static extern void av_packet_unref(AVPacket* pkt);
	[DllImport("libavcodec.so.59")]
	internal static extern void av_packet_free(AVPacket** pkt);
	[DllImport("libavutil.so.57")]
	internal static extern AVFrame* av_frame_alloc();
	[DllImport("libavutil.so.57")]
	internal static extern void av_frame_free(AVFrame** frame);
	[DllImport("libswscale.so.6")]
	internal static extern SwsContext* sws_getCachedContext(SwsContext* context, int srcW, int srcH, int srcFormat, int dstW, int dstH, int dstFormat, int flags, SwsFilter* srcFilter, SwsFilter* dstFilter, double* param);
	[DllImport("libswscale.so.6")]
	internal static extern int sws_scale(SwsContext* c, byte** srcSlice, int* srcStride, int srcSliceY, int srcSliceH, byte** dst, int* dstStride);
	[DllImport("libswscale.so.6")]
	internal static extern void sws_freeContext(SwsContext* swsContext);
}
