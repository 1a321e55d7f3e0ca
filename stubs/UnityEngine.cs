// Stand-in for the Unity engine (not rebuilt): the scene's objects and scripts, time, the accelerometer and audio,
// with only the members that the game, the start and the tests use; it draws nothing and plays nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        // Takes the object out of the scene, so it gets no more frames.
        public static void Destroy(Object obj) {
            GameObject.sceneObjects.Remove(obj as GameObject);
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class GameObject : Object {
        // The loaded scene: every live object, in the order it was made.
        public static readonly List<GameObject> sceneObjects = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) {
            this.name = name;
            sceneObjects.Add(this);
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the named method, public or private, on every script of this object, with the value
        // as its argument where it takes one; says whether any script has it.
        public bool SendMessage(string methodName, object value = null) {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null) {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                method.Invoke(script, parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
                received = true;
            }
            return received;
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Time {
        public static float time;
        public static float timeScale = 1;
    }

    // The phone's accelerometer (a device): the start sets it from what the user types.
    public static class Input {
        public static Vector3 acceleration;
    }

    public static class Mathf {
        public static float Clamp(float value, float min, float max) {
            return value < min ? min : value > max ? max : value;
        }
    }

    public class AudioClip : Object {
        public float length;
    }

    public class Sprite : Object {
    }

    public static class AudioListener {
        public static float volume = 1;
    }

    // A sound device's stand-in: it plays nothing and keeps what it was last told.
    public class AudioSource : Component {
        public AudioClip clip;
        public bool loop;
        public float delay;
        public float pitch = 1;
        public float volume = 1;
        public bool isPlaying;

        public void PlayOneShot(AudioClip clip) {
            this.clip = clip;
            isPlaying = true;
        }

        public void PlayDelayed(float delay) {
            this.delay = delay;
            isPlaying = true;
        }

        public void Stop() {
            isPlaying = false;
        }
    }
}
