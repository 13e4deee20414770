// Stand-in for the Unity engine: UnityEngine.Input. The host sets the mouse and keys before each frame;
// the Down/Up queries are true on the frame the state changes.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Input
	{
		private static Vector3 mouse;
		private static bool button, prevButton;
		private static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> prevKeys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return mouse; } }

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Input.button;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.button && !prevButton;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !Input.button && prevButton;
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key) && !prevKeys.Contains(key);
		}

		// No axis is driven by the host.
		public static float GetAxis(string axisName)
		{
			return 0;
		}

		// Host: the state for the next frame (left mouse button and the keys held).
		internal static void Set(Vector3 mousePosition, bool leftButton, params KeyCode[] held)
		{
			mouse = mousePosition;
			button = leftButton;
			keys.Clear();
			keys.UnionWith(held);
		}

		// Engine: called at the end of each frame.
		internal static void EndFrame()
		{
			prevButton = button;
			prevKeys.Clear();
			prevKeys.UnionWith(keys);
		}
	}
}
