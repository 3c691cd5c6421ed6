// Stand-in for the Unity engine, the host that loads the game's scripts: only the members that
// src/ calls and the few that example/ needs to build the scene and play it. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform
    {
        public Vector3 position;
        public List<Transform> children = new List<Transform>();
        public GameObject gameObject;

        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene; the host empties it when it loads the scene anew.
        public static List<GameObject> all = new List<GameObject>();

        public string tag;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            all.Add(this);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return all.Find(o => o.tag == tag);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        // Looks at this object first, then at its children.
        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponentInChildren<T>() where T : Component
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        static List<IEnumerator> pending = new List<IEnumerator>();

        // Runs the routine up to its first yield now; the host runs the rest.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                pending.Add(routine);
            }
        }

        // The host's part: runs every pending routine to its end, as the frames that follow would.
        public static void RunCoroutines()
        {
            while (pending.Count > 0)
            {
                IEnumerator routine = pending[0];
                pending.RemoveAt(0);
                while (routine.MoveNext()) { }
            }
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class Texture : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    // Kept in memory for the run; a key never set reads 0.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // Excludes max, as Unity's integer overload does.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log: " + message);
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        // Quit and LoadLevel take effect when the host ends the frame; -1 is no level to load.
        public static bool quitting;
        public static int levelToLoad = -1;

        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }

        public static void Quit()
        {
            quitting = true;
        }

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class RawImage : Component
    {
        public Texture texture;

        public Texture mainTexture
        {
            get { return texture; }
        }
    }
}
