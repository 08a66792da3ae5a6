// Stand-in for the Unity engine (UnityEngine): the Transform, with only the members that the
// game's scripts call. Own code, written from those callers.
namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        internal Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : Quaternion.Multiply(parentTransform.rotation, localRotation);
            set => localRotation = parentTransform == null ? value : Quaternion.Multiply(Quaternion.Inverse(parentTransform.rotation), value);
        }

        /// <summary>
        /// Read back in 0 to 360, as in Unity.
        /// </summary>
        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 localEulerAngles
        {
            get => localRotation.eulerAngles;
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Multiply(parentTransform.lossyScale, localScale);

        /// <summary>
        /// Setting the parent keeps the object where it stands in the world, as in Unity.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                Vector3 worldScale = lossyScale;
                parentTransform = value;
                position = worldPosition;
                rotation = worldRotation;
                localScale = parentTransform == null ? worldScale : Vector3.Divide(worldScale, parentTransform.lossyScale);
            }
        }

        /// <summary>
        /// Turns about the object's own axis.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            localRotation = Quaternion.Multiply(localRotation, Quaternion.AngleAxis(angle, axis));
        }

        /// <summary>
        /// Moves along the object's own axes.
        /// </summary>
        public void Translate(float x, float y, float z)
        {
            position = position + rotation.Rotate(new Vector3(x, y, z));
        }

        internal Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation.Rotate(Vector3.Multiply(lossyScale, point));
        }

        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            return Vector3.Divide(Quaternion.Inverse(rotation).Rotate(point - position), lossyScale);
        }
    }
}
