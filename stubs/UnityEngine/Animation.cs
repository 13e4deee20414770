// Stand-in for the Unity engine: UnityEngine.Animation, a data holder: it records what it was asked to play
// (there are no clips, so no frames move and no animation events fire).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animation : Behaviour
	{
		internal readonly List<string> played = new List<string>();

		public bool Play()
		{
			played.Add("");
			return true;
		}

		public bool Play(string animation)
		{
			played.Add(animation);
			return true;
		}

		public AnimationState PlayQueued(string animation, QueueMode queue)
		{
			played.Add(animation);
			return new AnimationState(animation);
		}
	}
}
