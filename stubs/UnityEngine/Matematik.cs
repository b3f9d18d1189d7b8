// Stand-in for the Unity engine, which can't run here: its maths and physics types, with only what the
// game's scripts call.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);

		/// <summary>
		/// In this stub any index other than 0 or 1 gives z, and there is no setter. Unity's
		/// Vector3 throws for an index outside 0 to 2.
		/// </summary>
		public float this[int eksen] => eksen == 0 ? x : eksen == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public static Vector3 operator *(float k, Vector3 a) => a * k;

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		/// <summary>
		/// Rounds half to even, as Unity does.
		/// </summary>
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Abs(float f) => Math.Abs(f);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Clamp01(float f) => Math.Clamp(f, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Ray
	{
		public Vector3 origin, direction;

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
		/// <summary>
		/// The nearest active object with a BoxCollider that the ray meets.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float enYakin = float.MaxValue;
			foreach (GameObject n in Motor.nesneler.Where(n => n.activeInHierarchy && n.GetComponent<BoxCollider>() != null))
			{
				float t = Kesisme(ray, n.transform.position);
				if (t >= 0 && t < enYakin)
				{
					enYakin = t;
					hit.transform = n.transform;
				}
			}
			return enYakin < float.MaxValue;
		}

		// Where the ray enters the unit cube at merkez, or -1 where it misses.
		static float Kesisme(Ray ray, Vector3 merkez)
		{
			float giris = 0, cikis = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], alt = merkez[i] - 0.5f, ust = merkez[i] + 0.5f;
				if (d == 0)
				{
					if (o < alt || o > ust)
						return -1;
					continue;
				}
				float t1 = (alt - o) / d, t2 = (ust - o) / d;
				giris = Math.Max(giris, Math.Min(t1, t2));
				cikis = Math.Min(cikis, Math.Max(t1, t2));
			}
			// In this stub a ray that starts inside a cube meets it at 0, and every cube is
			// unit-sized. Unity's Raycast does not report a collider that holds the ray's origin,
			// and it uses the collider's own size.
			return giris <= cikis ? giris : -1;
		}
	}
}
