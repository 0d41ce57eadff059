// Stand-in for the Unity engine: cameras on a screen of fixed size, sphere colliders and ray casts against them.
using System;

namespace UnityEngine
{
	public class Camera : Component
	{
		const float width = 1280, height = 720;

		/// <summary>Vertical, in degrees.</summary>
		public float fieldOfView = 60;

		/// <summary>The active camera whose object is tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Engine.objects)
				{
					if (gameObject.tag == "MainCamera" && gameObject.activeInHierarchy && gameObject.GetComponent<Camera>() != null) return gameObject.GetComponent<Camera>();
				}
				return null;
			}
		}

		float TanHalf
		{
			get { return (float)Math.Tan(fieldOfView * Math.PI / 360); }
		}

		/// <summary>A perspective ray from the camera through that point of the screen.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 local = new Vector3((point.x / width * 2 - 1) * TanHalf * width / height, (point.y / height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		/// <summary>Where the point shows on the screen, in pixels, and its depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			return new Vector3((local.x / (local.z * TanHalf * width / height) + 1) / 2 * width, (local.y / (local.z * TanHalf) + 1) / 2 * height, local.z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public SphereCollider collider;
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public static class Physics
	{
		/// <summary>The nearest sphere that the ray enters within maxDistance, on an active object of a layer in the mask.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject gameObject in Engine.objects)
			{
				SphereCollider sphere = gameObject.GetComponent<SphereCollider>();
				if (sphere == null || !gameObject.activeInHierarchy || (layerMask & (1 << gameObject.layer)) == 0) continue;
				Vector3 toCenter = sphere.transform.position - ray.origin;
				float along = Vector3.Dot(toCenter, ray.direction);
				float squared = sphere.radius * sphere.radius - (Vector3.Dot(toCenter, toCenter) - along * along);
				if (squared < 0) continue;
				float enter = along - (float)Math.Sqrt(squared);
				if (enter < 0 || enter > nearest) continue;
				nearest = enter;
				hit.collider = sphere;
			}
			return hit.collider != null;
		}
	}
}
