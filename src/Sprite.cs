/*
 * Steps through the frame list of the chosen animation at a fixed rate and exposes the current
 * sheet frame as GfxFrame. SetAnim switches the animation, SetGfxFrame forces one frame, and Stop
 * or the stopped flag freezes the sprite.
 */
using System;
using UnityEngine;

/// <summary>
/// An animated sprite: plays the frames of animations[anim] in a loop until stopped, or shows one
/// frame set directly.
/// </summary>
public class Sprite : MonoBehaviour
{
	[Serializable]
	public class SpriteAnimation
	{
		public int[] frames;
	}

	public SpriteAnimation[] animations;
	public int anim;
	public int frame;
	public bool stopped;

	[SerializeField]
	private float _framesPerSecond = 12f;

	private int gfxFrame;
	private float time;

	public int GfxFrame { get { return gfxFrame; } }

	/// <summary>
	/// While running, Update rewrites gfxFrame every frame, so a frame forced without stopping
	/// lasts only until the next Update.
	/// </summary>
	private void Update()
	{
		if (stopped || animations == null || animations.Length == 0)
		{
			return;
		}
		time += Time.deltaTime;
		// Catches up on every frame period that has passed. At 12 frames per second the period is
		// about 0.083 s, so a 0.2 s frame advances two frames and carries about 0.033 s forward.
		while (time >= 1f / _framesPerSecond)
		{
			time -= 1f / _framesPerSecond;
			frame = (frame + 1) % animations[anim].frames.Length;
		}
		gfxFrame = animations[anim].frames[frame];
	}

	public void SetGfxFrame(int gfxFrame, bool flipX, bool flipY, bool stop)
	{
		this.gfxFrame = gfxFrame;
		if (stop)
		{
			stopped = true;
		}
	}

	/// <summary>
	/// Resetting frame to 0 starts the new animation from its first frame and keeps the index
	/// inside the new frame list.
	/// </summary>
	public void SetAnim(int anim, bool stop)
	{
		this.anim = anim;
		frame = 0;
		stopped = stop;
	}

	public void Stop()
	{
		stopped = true;
	}
}
