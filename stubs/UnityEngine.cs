// Stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removes the component at once; Unity destroys at frame end.
        /// </summary>
        public static void Destroy(Object obj) => ((Component)obj).gameObject.components.Remove((Component)obj);

        /// <summary>
        /// True for any non-null reference, even a destroyed component; Unity's gives false once
        /// destroyed.
        /// </summary>
        public static implicit operator bool(Object obj) => obj is not null;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public string tag = "Untagged";
    }

    public class MonoBehaviour : Component
    {
    }

    public class SkinnedMeshRenderer : Component
    {
    }

    public class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new();

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            foreach (var type in types.Prepend(typeof(Transform)))
            {
                var component = (Component)Activator.CreateInstance(type);
                component.gameObject = this;
                components.Add(component);
                type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }

        public Transform transform => GetComponent<Transform>();

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        private readonly List<Transform> children = new();

        public Transform Find(string name) => children.Find(child => child.gameObject.name == name);

        /// <summary>
        /// Adds to the new parent without leaving the old one and ignores worldPositionStays,
        /// unlike Unity.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays) => parent.children.Add(this);

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public record struct Vector3(float x, float y, float z);

    public class AssetBundle
    {
        private string[] lines;

        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? new AssetBundle { lines = File.ReadAllLines(path) } : null;

        public T LoadAsset<T>(string name) where T : class
        {
            var asset = new GameObject(Path.GetFileNameWithoutExtension(name));
            foreach (var part in lines[1..])
            {
                new GameObject(part).transform.SetParent(asset.transform, false);
            }
            return lines[0] == name ? asset as T : null;
        }
    }
}
