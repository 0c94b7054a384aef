// Stand-in for the Unity engine (UnityEngine): GameObject, MonoBehaviour and Transform, without parents or a scene.

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            component.transform = transform;
            Engine.Register(component);
            // Unity also sends OnEnable right after Awake for an enabled component; this stub
            // sends Awake only.
            Engine.CallMessage(component, "Awake");
            return component;
        }
    }

    public class MonoBehaviour
    {
        public bool enabled = true;
        public GameObject gameObject;
        public Transform transform;

        internal bool startCalled;

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutine(this, methodName);
        }
    }

    // Local and world values are the same: there are no parents.
    public class Transform
    {
        private Vector3 euler;

        public Vector3 position { get; set; }

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Normalize(value.x), Normalize(value.y), Normalize(value.z)); }
        }

        public Quaternion localRotation
        {
            get { return new Quaternion { eulerAngles = euler }; }
        }

        private static float Normalize(float angle)
        {
            float a = angle % 360f;
            if (a < 0f) a += 360f;
            if (a >= 360f) a = 0f;
            return a;
        }
    }
}
