// Stand-in for Unity's physics (colliders, Physics.Raycast): colliders keep their state; a ray hits nothing.
namespace UnityEngine
{
    public struct Ray { }

    public struct RaycastHit
    {
        public Transform transform { get { return null; } }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
}
