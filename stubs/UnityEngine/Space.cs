// Stand-in for the Unity engine (Unity can't be had here): positions, turns, the sphere cast and the
// maths that src/ calls. Nothing is drawn.
using System;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		internal Vector3(Numerics.Vector3 v) : this(v.X, v.Y, v.Z) {
		}
		internal Numerics.Vector3 N {
			get { return new Numerics.Vector3(x, y, z); }
		}
	}

	public class Transform {
		public Vector3 position;
		public Numerics.Quaternion rotation = Numerics.Quaternion.Identity;

		public Vector3 forward {
			get { return new Vector3(Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, rotation)); }
		}

		// Degrees about the object's own axes: z first, then x, then y.
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			rotation *= Turn(Numerics.Vector3.UnitY, yAngle) * Turn(Numerics.Vector3.UnitX, xAngle) * Turn(Numerics.Vector3.UnitZ, zAngle);
		}

		// Along the object's own axes.
		public void Translate(float x, float y, float z) {
			position = new Vector3(position.N + Numerics.Vector3.Transform(new Numerics.Vector3(x, y, z), rotation));
		}

		static Numerics.Quaternion Turn(Numerics.Vector3 axis, float degrees) {
			return Numerics.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
	}

	public static class Physics {
		// Every object of the scene counts as a sphere of this radius at its position.
		const float objectRadius = 0.5f;

		// True when the cast sphere, moved along the ray up to maxDistance, meets an object; objects
		// that it already touches at the ray's origin are passed over.
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float reachSquared = (radius + objectRadius) * (radius + objectRadius);
			var direction = Numerics.Vector3.Normalize(ray.direction.N);
			foreach (var o in Engine.objects) {
				Vector3 p = o.transform.position;
				float x = p.x - ray.origin.x, y = p.y - ray.origin.y, z = p.z - ray.origin.z;
				float along = x * direction.X + y * direction.Y + z * direction.Z;
				float distanceSquared = x * x + y * y + z * z;
				float sideSquared = distanceSquared - along * along;
				if (distanceSquared > reachSquared && along > 0 && sideSquared <= reachSquared
					&& along - MathF.Sqrt(reachSquared - sideSquared) <= maxDistance) {
					return true;
				}
			}
			return false;
		}
	}

	public static class Mathf {
		public const float Deg2Rad = MathF.PI * 2 / 360;
		public static float Sin(float f) {
			return MathF.Sin(f);
		}
		public static float Cos(float f) {
			return MathF.Cos(f);
		}
		public static float Round(float f) {
			return MathF.Round(f);
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		// The max is left out.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
