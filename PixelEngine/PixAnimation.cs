/*
 * Plays named frame sequences cut from one strip image. AddSequence registers a sequence, Play
 * switches to one and restarts it, Update advances frames by elapsed time, and Draw renders the
 * current frame. Before any Play, Draw shows frame 0 unmirrored.
 */
using System;
using System.Collections.Generic;

namespace PixelEngine
{
	public class PixAnimation
	{
		private struct Sequence
		{
			public int[] Frames;
			public float FrameTime;
			public bool Loop;
			public Action OnFrame;
			public bool Mirror;
		}

		private PixImage image;
		private Dictionary<string, Sequence> sequences = new Dictionary<string, Sequence>();
		private string playing;
		private Sequence sequence;
		private int frameIndex;
		private float frameTimer;

		public PixAnimation(string imageName)
		{
			image = PixGame.Instance.GetImage(imageName);
		}

		// A frame rate of 0 takes the default, 4 a second; onFrame is called each time the frame moves on.
		public void AddSequence(string name, int[] frames, float frameRate, bool loop, Action onFrame = null)
		{
			// A repeated name replaces the earlier sequence.
			sequences[name] = new Sequence
			{
				Frames = frames,
				FrameTime = 1 / (frameRate == 0 ? 4 : frameRate),
				Loop = loop,
				OnFrame = onFrame
			};
		}

		public void AddMirroredSequence(string name, string sourceName)
		{
			// Sequence is a struct, so this copy gets Mirror without changing the source. The
			// frame array and the OnFrame callback are shared with the source.
			Sequence mirrored = sequences[sourceName];
			mirrored.Mirror = true;
			sequences[name] = mirrored;
		}

		public void Play(string name)
		{
			// Asking for the current sequence again is ignored, so callers may call Play every
			// frame.
			if (name == playing)
				return;
			playing = name;
			sequence = sequences[name];
			frameIndex = 0;
			frameTimer = 0;
		}

		public void Update(float secondsElapsed)
		{
			if (playing == null)
				return;
			frameTimer += secondsElapsed;
			// Catches up on several frames at once when the elapsed time spans more than one
			// FrameTime. For example, FrameTime 0.25 with Update(1) loops four times.
			while (frameTimer >= sequence.FrameTime)
			{
				frameTimer -= sequence.FrameTime;
				// Past the last frame, a looping sequence wraps to 0 and any other stays put. A
				// frame that does not move fires no OnFrame.
				int next = frameIndex + 1 < sequence.Frames.Length ? frameIndex + 1 : (sequence.Loop ? 0 : frameIndex);
				if (next != frameIndex)
				{
					frameIndex = next;
					if (sequence.OnFrame != null)
						sequence.OnFrame();
				}
			}
		}

		public void Draw(PixScene scene, float x, float y, float depth, PixColor color)
		{
			int frame = playing == null ? 0 : sequence.Frames[frameIndex];
			scene.DrawImage(image.GetFrame(frame), x, y, depth, color, sequence.Mirror);
		}
	}
}
