// A plain stand-in for the Unity engine: only what the game's scripts and their host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public string name;
        /// <summary>
        /// This is true for any non-null reference, even after Destroy, whereas in Unity the check
        /// is also false for destroyed objects.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
        /// <summary>
        /// This removes a GameObject from the scene list at once and ignores any other object,
        /// whereas Unity also destroys components and finishes at the end of the frame.
        /// </summary>
        public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            foreach (Component c in source.components) {
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            return clone;
        }
    }

    public class GameObject : Object {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string tag;
        public bool active = true;
        public readonly Transform transform = new Transform();
        public GameObject(string name) {
            this.name = name;
            scene.Add(this);
        }
        public Animation animation => GetComponent<Animation>();
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.active && g.name == name);
        public T AddComponent<T>() where T : Component, new() {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName) {
            bool received = false;
            foreach (Component c in components) {
                var method = c.GetType().GetMethod(methodName, Type.EmptyTypes);
                method?.Invoke(c, null);
                received |= method != null;
            }
            if (!received) Debug.Log($"SendMessage {methodName} has no receiver!");
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
    }
    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Transform : Component {
        public Vector3 position;
    }

    public class AudioSource : Component {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// This only logs the clip name, whereas Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log($"sound: {clip.name}");
    }

    public class Animation : Component {
        private string playing;
        public void Play(string animation) => playing = animation;
        public void Stop() => playing = null;
        public bool IsPlaying(string name) => playing == name;
    }

    public class GUITexture : Component {
        public Texture texture;
        public Rect pixelInset;
        public bool HitTest(Vector2 p) => p.x >= pixelInset.x && p.x < pixelInset.x + pixelInset.width &&
            p.y >= pixelInset.y && p.y < pixelInset.y + pixelInset.height;
    }

    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Rect(float x, float y, float width, float height);
    public record struct Touch(TouchPhase phase, Vector2 position);
    public struct Quaternion {
        public static Quaternion identity => default;
    }
    public enum TouchPhase { Began, Ended }
    public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

    public static class PlayerPrefs {
        private static readonly Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Time {
        public static float timeScale = 1f;
        public static float unscaledDeltaTime = 1f / 60;
        /// <summary>
        /// Each frame lasts exactly 1/60 s times the scale, whereas Unity measures real frame time.
        /// </summary>
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class Screen {
        public static int width, height;
    }

    public static class GUIUtility {
        public static void RotateAroundPivot(float angle, Vector2 pivot) => Debug.Log($"rotate {angle} about {pivot}");
    }

    public static class GUI {
        public static void DrawTexture(Rect position, Texture image) => Debug.Log($"draw {image.name} at {position}");
    }

    public static class Input {
        public static Touch[] touches = { };
        public static int touchCount => touches.Length;
    }

    public static class Application {
        public static RuntimePlatform platform;
        public static string loadedLevelName { get; private set; }
        /// <summary>
        /// This only records the name, whereas Unity also replaces the loaded scene's objects.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds {
        public WaitForSeconds(float seconds) { }
    }
}
