// Stand-in for the Unity engine's Ray, RaycastHit and Plane (plain geometry, no physics simulation).
namespace UnityEngine
{
	public struct Ray
	{
		Vector3 dir;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
		public Vector3 origin;
		public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
	}

	public struct Plane
	{
		Vector3 n;
		float d;
		public void SetNormalAndPosition(Vector3 inNormal, Vector3 inPoint) { n = inNormal.normalized; d = -Vector3.Dot(n, inPoint); }
		public bool Raycast(Ray ray, out float enter)
		{
			float along = Vector3.Dot(ray.direction, n), toPlane = -Vector3.Dot(ray.origin, n) - d;
			if (Mathf.Approximately(along, 0f)) { enter = 0f; return false; }
			enter = toPlane / along;
			return enter > 0f;
		}
	}
}
