// Stand-in for the Unity engine: objects, game objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>Removes the object (a game object or one component) at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        /// <summary>Keeps the game object when a level is loaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject go) go.kept = true;
            else if (target is Component c) c.gameObject.kept = true;
        }

        /// <summary>Copies the game object with its components and their field values into the scene,
        /// named "name(Clone)"; references to the original's own parts point at the copy's.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag, layer = source.layer, active = source.active };
            var map = new Dictionary<object, object> { [source] = copy };
            var copies = new List<Component>();
            foreach (var component in source.components)
            {
                var clone = component is Transform ? copy.transform : component.CloneFor(copy);
                map[component] = clone;
                copies.Add(clone);
            }
            foreach (var clone in copies)
                for (var type = clone.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(clone) is object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(clone, mapped);
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.euler;
            copy.transform.localScale = source.transform.localScale;
            Engine.Join(copy);
            return original is GameObject ? copy : map[original] as Object;
        }

        public override string ToString() => name;

        /// <summary>As in the engine, an object that has left the scene (destroyed, dropped by a level
        /// load, or from an earlier launch), or a component of one, equals null.</summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null ? b.Gone : b is null && a.Gone);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        bool Gone => this is GameObject go ? go.inScene && !Engine.objects.Contains(go)
            : this is Component c && (c.gameObject.Gone || !c.gameObject.components.Contains(c));
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, inScene;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject => this;

        /// <summary>A new game object joins the current scene.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool joinScene)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (joinScene) Engine.Join(this);
        }

        /// <summary>A game object kept outside the scene, such as a prefab for Instantiate.</summary>
        public static GameObject Asset(string name) => new GameObject(name, false);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (inScene && active) Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        internal IEnumerable<T> Components<T>() where T : Component
        {
            foreach (var c in components.ToArray()) if (c is T t) yield return t;
        }

        /// <summary>Calls the named method on every script of the object that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in Components<MonoBehaviour>()) Engine.Send(script, methodName, value);
        }

        /// <summary>The earliest-made active object of that name in the scene, or null.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.Find(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>A field-by-field copy on another game object, with materials of its own, for Instantiate.</summary>
        internal Component CloneFor(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (field.GetValue(clone) is Material material) field.SetValue(clone, material.Copy());
            clone.gameObject = owner;
            if (clone is MonoBehaviour script) script.started = false;
            owner.components.Add(clone);
            return clone;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Prints to the host's log.</summary>
        public static void print(object message) => Engine.Log("print: " + message);
    }

    public class Transform : Component
    {
        Vector3 angles;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>Each angle is kept in [0, 360).</summary>
        public Vector3 eulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float degrees)
        {
            float d = degrees % 360f;
            return d < 0 ? (d + 360f) % 360f : d;
        }

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        /// <summary>Moves along the object's own axes, rotated by z, then x, then y.</summary>
        public void Translate(Vector3 translation)
        {
            Vector3 v = Rotate(translation, angles.z, 0, 1);
            v = Rotate(v, angles.x, 1, 2);
            v = Rotate(v, -angles.y, 0, 2);
            position += v;
        }

        static Vector3 Rotate(Vector3 v, float degrees, int first, int second)
        {
            float[] c = { v.x, v.y, v.z };
            double rad = degrees * Math.PI / 180.0;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            float a = c[first], b = c[second];
            c[first] = a * cos - b * sin;
            c[second] = a * sin + b * cos;
            return new Vector3(c[0], c[1], c[2]);
        }
    }
}
