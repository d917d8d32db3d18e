// Stand-in for the Unity engine's object model: objects, game objects, components and behaviours.
// There is no renderer and no physics; PlayerLoop drives frames, scenes and messages.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool dead;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : objectName; }
            set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
        }

        bool Gone => this is Component c ? c.gameObject.dead : dead;

        // A destroyed object counts as null, as in Unity.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.Gone; }
        public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destroy acts at once and takes only a GameObject, so a component passed here fails the
        /// cast; Unity removes just that component and waits until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            go.dead = true;
            PlayerLoop.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            (obj as GameObject ?? ((Component)obj).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, awake, kept;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !dead;

        public void SetActive(bool value)
        {
            activeSelf = value;
            PlayerLoop.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An unmatched tag gives null in this stub, where Unity throws for a tag that is not
            // defined in the project.
            return PlayerLoop.objects.Find(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { PlayerLoop.StartCoroutine(this, routine); }

        public void StopCoroutine(IEnumerator routine) { PlayerLoop.routines.RemoveAll(r => r.routine == routine); }

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Call { owner = this, method = methodName, at = Time.time + time });
        }

        /// <summary>
        /// print writes to standard output here, while Unity sends it to the log as Debug.Log does.
        /// </summary>
        public static void print(object message) { Console.WriteLine(message); }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        // There is no parenting, so the local angles are the world ones.
        public Vector3 localEulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }
    }
}
