// Stand-in for the game engine's built-in components (no registry serves the engine): renderers
// and materials, animation clips without art, sounds without audio, cameras and box colliders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);

		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		/// <summary>Each renderer, clones included, has its own material.</summary>
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public enum AnimationBlendMode { Blend = 0, Additive = 1 }

	/// <summary>A clip without art: one second long.</summary>
	public class AnimationState
	{
		public string name;

		public bool enabled;

		public int layer;

		public float weight = 1;

		public float speed = 1;

		public float time;

		public float length = 1;

		public WrapMode wrapMode;

		public AnimationBlendMode blendMode;

		internal readonly List<Transform> mixingTransforms = new List<Transform>();

		public float normalizedTime
		{
			get => time / length;
			set => time = value * length;
		}

		/// <summary>Kept, with no effect: there are no bones to mix.</summary>
		public void AddMixingTransform(Transform mix) => mixingTransforms.Add(mix);

		internal void Stop()
		{
			enabled = false;
			time = 0;
		}
	}

	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();

		/// <summary>A clip's state, made blank on first use.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = states.FirstOrDefault(s => s.name == name);
				if (state == null)
				{
					state = new AnimationState { name = name };
					states.Add(state);
				}
				return state;
			}
		}

		/// <summary>Plays the first clip.</summary>
		public void Play()
		{
			if (states.Count > 0)
			{
				Play(states[0].name);
			}
		}

		public void Play(string name) => Play(name, PlayMode.StopSameLayer);

		/// <summary>Enables the clip without rewinding it and stops the rest of its layer, or all.</summary>
		public void Play(string name, PlayMode mode)
		{
			AnimationState state = this[name];
			foreach (AnimationState other in states)
			{
				if (other != state && (mode == PlayMode.StopAll || other.layer == state.layer))
				{
					other.Stop();
				}
			}
			state.enabled = true;
		}

		public void CrossFade(string name, float fadeLength) => Play(name);

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Where(s => s.enabled))
			{
				state.time += deltaTime * state.speed;
				if (state.time >= state.length)
				{
					if (state.wrapMode == WrapMode.Loop)
					{
						state.time %= state.length;
					}
					else if (state.wrapMode == WrapMode.ClampForever)
					{
						state.time = state.length;
					}
					else
					{
						state.Stop();
					}
				}
			}
		}

		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.states = states.Select(s => new AnimationState { name = s.name, layer = s.layer, weight = s.weight, speed = s.speed, wrapMode = s.wrapMode, blendMode = s.blendMode }).ToList();
			return copy;
		}
	}

	/// <summary>A sound without audio: it plays for one second.</summary>
	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public float volume = 1;

		double playedAt = double.NegativeInfinity;

		public bool isPlaying => Engine.time < playedAt + 1 - 1e-6;

		public void Play() => playedAt = Engine.time;

		public void Stop() => playedAt = double.NegativeInfinity;
	}

	public class AudioListener : Behaviour
	{
	}

	public class BoxCollider : Component
	{
		public Vector3 center;

		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 48;

		static readonly Vector2 ScreenCentre = new Vector2(240, 160);

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindWithTag("MainCamera")?.camera;

		/// <summary>
		/// Maps a screen point onto the camera's plane at 48 px per unit around the screen centre,
		/// pointing along the camera's forward.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 offset = new Vector3((point.x - ScreenCentre.x) / PixelsPerUnit, (point.y - ScreenCentre.y) / PixelsPerUnit, 0);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * new Vector3(0, 0, 1));
		}

		/// <summary>The screen point that ScreenPointToRay maps onto the given world point.</summary>
		public Vector2 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			return new Vector2(ScreenCentre.x + local.x * PixelsPerUnit, ScreenCentre.y + local.y * PixelsPerUnit);
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>The nearest active object with a box collider (axis-aligned) along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			foreach (GameObject candidate in Engine.Found())
			{
				foreach (BoxCollider box in candidate.components.OfType<BoxCollider>())
				{
					Vector3 centre = candidate.transform.position + box.center;
					float near = 0, far = distance;
					for (int axis = 0; axis < 3 && near <= far; axis++)
					{
						float low = centre[axis] - box.size[axis] / 2 - ray.origin[axis];
						float high = centre[axis] + box.size[axis] / 2 - ray.origin[axis];
						if (Mathf.Abs(ray.direction[axis]) < 1e-6f)
						{
							if (low > 0 || high < 0)
							{
								far = -1;
							}
							continue;
						}
						float enter = low / ray.direction[axis], exit = high / ray.direction[axis];
						near = Mathf.Max(near, Mathf.Min(enter, exit));
						far = Mathf.Min(far, Mathf.Max(enter, exit));
					}
					if (near <= far)
					{
						distance = near;
						hit.transform = candidate.transform;
					}
				}
			}
			return hit.transform != null;
		}
	}
}
