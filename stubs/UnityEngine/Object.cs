// Stand-in for the Unity engine's scene objects: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with only the members that the game's scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>Removes a GameObject with its children, or a component; does nothing with null.</summary>
        public static void Destroy(Object obj)
        {
            // Removal happens at once here, unlike Unity, which destroys the object after the
            // current frame's updates.
            if (obj is GameObject gameObject)
            {
                foreach (var child in gameObject.transform.children.ToList())
                {
                    Destroy(child.gameObject);
                }
                gameObject.transform.parent = null;
                Engine.objects.Remove(gameObject);
                gameObject.destroyed = true;
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        /// <summary>Keeps the object, or the component's object, when another scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Collider2D collider2D => GetComponent<Collider2D>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// As the engine's loader leaves a script, a public string reads "" and a public array reads
        /// empty where nothing sets them.
        /// </summary>
        public Component AddComponent(Type type)
        {
            // Here no Awake or OnEnable is called, unlike Unity's AddComponent, which calls them
            // at once on an active object.
            var component = (Component)Activator.CreateInstance(type);
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(component) != null)
                {
                    continue;
                }
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(component, "");
                }
                else if (field.FieldType.IsArray)
                {
                    field.SetValue(component, Array.CreateInstance(field.FieldType.GetElementType(), 0));
                }
            }
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
            // scripts.
            activeSelf = value;
        }

        /// <summary>Calls the named method, private ones too, on every component of the object.</summary>
        public void SendMessage(string methodName)
        {
            // A method that no component has is skipped silently here, whereas Unity's default
            // SendMessage logs an error when nothing receives it.
            foreach (var component in components.ToList())
            {
                Engine.Call(component, methodName);
            }
        }

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool started;

        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 worldPosition;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        /// <summary>
        /// Rotation and scale belong to this object alone here, unlike Unity, where children turn
        /// and scale with their parent.
        /// </summary>
        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>A child moves with its parent.</summary>
        public Vector3 position
        {
            get => worldPosition;
            set
            {
                var offset = new Vector3(value.x - worldPosition.x, value.y - worldPosition.y, value.z - worldPosition.z);
                worldPosition = value;
                foreach (var child in children)
                {
                    child.position = child.position + offset;
                }
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>Points the z axis at the point, keeping the world's up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            float x = worldPosition.x - position.x, y = worldPosition.y - position.y, z = worldPosition.z - position.z;
            var pitch = -Math.Atan2(y, Math.Sqrt(x * x + z * z));
            var yaw = Math.Atan2(x, z);
            rotation = Quaternion.Euler(new Vector3((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0));
        }

        /// <summary>Turns by Euler degrees about the object's own axes.</summary>
        public void Rotate(Vector3 eulerAngles)
        {
            rotation = rotation * Quaternion.Euler(eulerAngles);
        }

        public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);
    }
}
