// Stand-in for the Unity engine's components and camera (UnityEngine.Renderer, AudioSource,
// ParticleSystem, Collider, BoxCollider, Camera, Ray, RaycastHit, Physics). No sound, particles
// or drawing: they keep the state that the scripts set. The camera is the scenes' fixed
// orthographic camera, and Physics finds box colliders along its rays.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Collider : Component
	{
	}

	/// <summary>Axis-aligned, centred on its object, its size scaled by the object's scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);

		/// <summary>How far along a ray that looks along +z the box begins, or null if the ray
		/// misses it.</summary>
		internal float? Distance(Ray ray)
		{
			Vector3 centre = transform.position, half = Vector3.Scale(size, transform.lossyScale) / 2f;
			if (System.Math.Abs(ray.origin.x - centre.x) > System.Math.Abs(half.x) || System.Math.Abs(ray.origin.y - centre.y) > System.Math.Abs(half.y)) return null;
			if (ray.origin.z > centre.z + System.Math.Abs(half.z)) return null;
			return System.Math.Max(0f, centre.z - System.Math.Abs(half.z) - ray.origin.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest active box within the distance; at the same depth the newer object
		/// wins.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy && o.TryGetComponent(out BoxCollider box) && box.Distance(ray) is float d && d <= nearest)
				{
					nearest = d;
					hitInfo.collider = box;
				}
			return hitInfo.collider != null;
		}
	}

	/// <summary>Orthographic, size 3.2 over a 1024 x 640 screen, at (0, 0, -10): 100 pixels to a
	/// unit, with the screen's centre at the world's origin.</summary>
	public class Camera
	{
		private const float PixelsPerUnit = 100f, Width = 1024f, Height = 640f, Z = -10f;

		public static Camera main { get; } = new Camera();

		/// <summary>The z of the point is its distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) =>
			new Vector3((position.x - Width / 2) / PixelsPerUnit, (position.y - Height / 2) / PixelsPerUnit, Z + position.z);

		public Vector3 WorldToScreenPoint(Vector3 position) =>
			new Vector3(position.x * PixelsPerUnit + Width / 2, position.y * PixelsPerUnit + Height / 2, position.z - Z);

		/// <summary>From the camera plane, looking along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), direction = new Vector3(0f, 0f, 1f) };
	}
}
