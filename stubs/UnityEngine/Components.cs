// Stand-in for the Unity engine: the built-in components and assets, kept as plain state
// (no physics engine, renderer or sound), with the 2D raycast and the GUI's record of a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;

		/// <summary>
		/// Velocity changes at once by force times the fixed step, as if the mass were 1; Unity
		/// divides by the body's mass and applies forces during its physics step.
		/// </summary>
		public void AddForce(Vector2 force) => velocity = velocity + force * Time.fixedDeltaTime;

		public void AddTorque(float torque) => angularVelocity += torque * Time.fixedDeltaTime;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public AudioClip lastPlayed { get; private set; }

		public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool isPlaying => playing != null;

		public void Play() => playing = "";

		public void Play(string animation) => playing = animation;

		public bool IsPlaying(string name) => playing == name;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main => Engine.scene.Where(g => g.activeSelf && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			var eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are settable fields with fixed defaults here; in Unity they are read-only and
		/// report the real screen.
		/// </summary>
		public static int width = 1920, height = 1200;
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public Collision2D(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public struct RaycastHit2D
	{
		public Vector2 point;
		public Collider2D collider;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) => ignored.Add((collider1, collider2));

		public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) => ignored.Contains((collider1, collider2)) || ignored.Contains((collider2, collider1));

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			var hit = new RaycastHit2D();
			var d = direction.normalized;
			// Only active BoxCollider2D boxes are tested, as axis-aligned boxes with rotation and
			// scale ignored; Unity tests every 2D collider shape.
			foreach (var box in Engine.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<BoxCollider2D>()).Where(b => b != null).ToList())
			{
				Vector2 center = box.transform.position;
				float near = 0, far = distance;
				if (Slab(origin.x, d.x, center.x, box.size.x / 2, ref near, ref far) && Slab(origin.y, d.y, center.y, box.size.y / 2, ref near, ref far))
				{
					distance = near;
					hit.point = origin + d * near;
					hit.collider = box;
				}
			}
			return hit;
		}

		static bool Slab(float origin, float direction, float center, float half, ref float near, ref float far)
		{
			if (direction == 0)
				return Math.Abs(origin - center) <= half;
			float a = (center - half - origin) / direction, b = (center + half - origin) / direction;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static void Label(Rect position, string text, GUIStyle style) => Engine.drawn.Add((position, text, null, matrix));

		public static void Label(Rect position, Texture image) => Engine.drawn.Add((position, null, image, matrix));

		public static void DrawTexture(Rect position, Texture image) => Engine.drawn.Add((position, null, image, matrix));
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			var turn = N.Matrix4x4.CreateRotationZ(angle * MathF.PI / 180, new N.Vector3(pivot.x, pivot.y, 0));
			GUI.matrix.value = GUI.matrix.value * turn;
		}
	}
}
