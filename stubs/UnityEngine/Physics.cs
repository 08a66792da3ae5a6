// Stand-in for the Unity engine (UnityEngine): cameras, rays and the few components that the
// game's scripts call. There is no physics engine: Raycast treats each active object other than
// a camera as a sphere. Own code, written from those callers.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>
        /// The enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.scene)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (camera != null && camera.enabled && o.tag == "MainCamera" && o.live)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// From the camera through that screen point, for the vertical field of view.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            Vector3 local = new Vector3((2 * pos.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * pos.y / Screen.height - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation.Rotate(local).normalized);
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
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest hit within maxDistance on a sphere of radius half the object's largest
        /// scale.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            bool hit = false;
            foreach (GameObject o in Engine.scene)
            {
                if (!o.live || o.GetComponent<Camera>() != null)
                {
                    continue;
                }
                Vector3 scale = o.transform.lossyScale;
                float radius = Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z))) / 2;
                Vector3 offset = ray.origin - o.transform.position;
                float b = Vector3.Dot(offset, ray.direction);
                float disc = b * b - Vector3.Dot(offset, offset) + radius * radius;
                if (disc < 0)
                {
                    continue;
                }
                float root = (float)Math.Sqrt(disc);
                float distance = -b - root;
                if (distance < 0)
                {
                    distance = -b + root;
                }
                if (distance >= 0 && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.point = ray.origin + Vector3.Scale(ray.direction, distance);
                    hit = true;
                }
            }
            return hit;
        }
    }

    public class Rigidbody : Component
    {
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}
