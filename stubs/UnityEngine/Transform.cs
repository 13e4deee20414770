// Stand-in for the Unity engine: UnityEngine.Transform, a node's parent, children, position and scale.
// Rotation is only stored: positions ignore it (the game's scenes are flat, facing the camera).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 _localPosition;
		internal Vector3 _localScale = Vector3.one;
		internal Quaternion _rotation = Quaternion.identity;

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
		public Quaternion rotation { get { return _rotation; } set { _rotation = value; } }

		public Vector3 lossyScale
		{
			get { return (object)_parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
		}

		public Vector3 position
		{
			get { return (object)_parent == null ? _localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, _localPosition); }
			set { _localPosition = (object)_parent == null ? value : Vector3.Unscale(value - _parent.position, _parent.lossyScale); }
		}

		// Setting the parent keeps the world position and scale, as Unity 4 does.
		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (ReferenceEquals(value, _parent)) return;
				Vector3 pos = position;
				Vector3 scale = lossyScale;
				bool was = go.activeInHierarchy;
				SetParent(value);
				_localScale = (object)value == null ? scale : Vector3.Unscale(scale, value.lossyScale);
				position = pos;
				Engine.ActivationChanged(go, was);
			}
		}

		// Links without keeping world values (used when copying trees).
		internal void SetParent(Transform value)
		{
			if ((object)_parent != null) _parent.children.Remove(this);
			_parent = value;
			if ((object)value != null) value.children.Add(this);
		}

		// A child by name, or by path "a/b"; inactive children count.
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.children)
				{
					if (c.go.name == part && !c.destroyed) { found = c; break; }
				}
				if (found == null) return null;
				t = found;
			}
			return t;
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}
	}
}
