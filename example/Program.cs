using System;
using System.Drawing.Imaging;
using System.Threading;
using SOLLENEX;

/// <summary>
/// Plays VIDEO from frame START (0 by default), every STEP-th frame, and saves each frame handed over as frameN.png.
/// </summary>
class Program
{
	static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.WriteLine("usage: example VIDEO [START] [STEP]");
			return 1;
		}
		FFMPEG.OnVideoFrame = (bmp, isEndFrame, sourceFrameIndex) =>
		{
			Console.WriteLine("frame " + sourceFrameIndex + ": " + bmp.Width + "x" + bmp.Height + (isEndFrame ? ", end frame" : ""));
			bmp.Save("frame" + sourceFrameIndex + ".png", ImageFormat.Png);
			bmp.Dispose();
		};
		long start = args.Length > 1 ? long.Parse(args[1]) : 0;
		bool started = args.Length > 2 ? FFMPEG.PlayVideoAsync(args[0], start, int.Parse(args[2])) : FFMPEG.PlayVideoAsync(args[0], start);
		if (!started)
		{
			Console.WriteLine("PlayVideoAsync refused to play " + args[0]);
			return 1;
		}
		while (FFMPEG.IsPlaying())
			Thread.Sleep(50);
		return 0;
	}
}
