using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using SOLLENEX;
using Xunit;

// FFMPEG is static, so all its tests stay in this one class, which xunit runs one test at a time.
public class FFMPEGTests : IDisposable
{
	static readonly TimeSpan Generous = TimeSpan.FromMinutes(1);
	readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	readonly List<string> frames = new List<string>();
	readonly ManualResetEvent ended = new ManualResetEvent(false);

	public FFMPEGTests()
	{
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		FFMPEG.OnVideoFrame = null;
		Directory.Delete(folder, true);
	}

	string MakeClip(int frameCount)
	{
		string clip = Path.Combine(folder, "clip.avi");
		using (Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i color=c=0x3080F0:size=32x24:rate=5 -frames:v " + frameCount + " -c:v mpeg4 -q:v 1 " + clip) { UseShellExecute = false }))
			ffmpeg.WaitForExit();
		return clip;
	}

	void Record(Bitmap bmp, bool isEndFrame, long sourceFrameIndex)
	{
		Color pixel = bmp.GetPixel(16, 12);
		bool close = Math.Abs(pixel.R - 0x30) < 8 && Math.Abs(pixel.G - 0x80) < 8 && Math.Abs(pixel.B - 0xF0) < 8;
		lock (frames)
			frames.Add(sourceFrameIndex + " " + bmp.Width + "x" + bmp.Height + " " + isEndFrame + " " + close);
		bmp.Dispose();
		if (isEndFrame)
			ended.Set();
	}

	[Fact]
	public void PlaysEveryStepFromTheStartAndMarksTheLastAsEnd()
	{
		FFMPEG.OnVideoFrame = Record;
		Assert.True(FFMPEG.PlayVideoAsync(MakeClip(7), 1, 2));
		Assert.True(SpinWait.SpinUntil(() => !FFMPEG.IsPlaying(), Generous));
		Assert.Equal(new[] { "1 32x24 False True", "3 32x24 False True", "5 32x24 True True" }, frames);
	}

	[Fact]
	public void RefusesBadStartsAndEndsOnAFileItCannotOpen()
	{
		string clip = MakeClip(7);
		Assert.False(FFMPEG.PlayVideoAsync(clip, 0));
		ManualResetEvent release = new ManualResetEvent(false);
		FFMPEG.OnVideoFrame = (bmp, isEndFrame, sourceFrameIndex) => { release.WaitOne(Generous); bmp.Dispose(); };
		Assert.False(FFMPEG.PlayVideoAsync(" ", 0));
		Assert.False(FFMPEG.PlayVideoAsync(Path.Combine(folder, "missing.avi"), 0));
		Assert.False(FFMPEG.PlayVideoAsync(clip, 0, 0));
		Assert.True(FFMPEG.PlayVideoAsync(clip, 0));
		Assert.False(FFMPEG.PlayVideoAsync(clip, 0));
		release.Set();
		Assert.True(SpinWait.SpinUntil(() => !FFMPEG.IsPlaying(), Generous));
		string text = Path.Combine(folder, "text.avi");
		File.WriteAllText(text, "not a video");
		FFMPEG.OnVideoFrame = Record;
		Assert.True(FFMPEG.PlayVideoAsync(text, 0));
		Assert.True(SpinWait.SpinUntil(() => !FFMPEG.IsPlaying(), Generous));
		Assert.Empty(frames);
	}

	[Fact]
	public void StopVideoFromTheHandlerEndsWithTheHeldFrame()
	{
		FFMPEG.OnVideoFrame = (bmp, isEndFrame, sourceFrameIndex) =>
		{
			if (sourceFrameIndex == 2)
				FFMPEG.StopVideo();
			Record(bmp, isEndFrame, sourceFrameIndex);
		};
		Assert.True(FFMPEG.PlayVideoAsync(MakeClip(200), 0));
		Assert.True(ended.WaitOne(Generous));
		Assert.True(SpinWait.SpinUntil(() => !FFMPEG.IsPlaying(), Generous));
		Assert.Equal(new[] { "0 32x24 False True", "1 32x24 False True", "2 32x24 False True", "3 32x24 True True" }, frames);
	}
}
