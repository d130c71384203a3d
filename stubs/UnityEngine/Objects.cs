// Plain stand-in for the Unity engine: game objects and their components. Physics, rendering and
// sound are not rebuilt: the host delivers contacts by message and sets what the engine would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // As in Unity, a new object belongs to the active scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes in this stub; Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Calls the named method, private ones too, on each MonoBehaviour of the object.
        public void SendMessage(string methodName, object value)
        {
            // A script without the method is passed over silently here, while Unity's SendMessage,
            // with its default RequireReceiver option, logs an error when no script receives it.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(IEnumerator routine, float resumeAt)> routines = new List<(IEnumerator, float)>();

        // Runs the routine to its first yield; the player loop resumes it when its wait is over.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
        }

        public void StopAllCoroutines() { routines.Clear(); }

        internal void ResumeCoroutines()
        {
            foreach (var due in routines.Where(r => Time.time >= r.resumeAt).ToList())
            {
                routines.Remove(due);
                StartCoroutine(due.routine);
            }
        }

        internal void Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : args);
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Translate(Vector3 translation) { position += rotation * translation; }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) { Turn(Quaternion.Euler(eulers), relativeTo); }

        public void Rotate(Vector3 axis, float angle) { Turn(Quaternion.AngleAxis(angle, axis), Space.Self); }

        void Turn(Quaternion turn, Space relativeTo) { rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation; }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up); }
    }

    public class Rigidbody2D : Component { public Vector2 velocity; }

    public class CharacterController : Component
    {
        /// <summary>
        /// These are plain settable fields in this stub; in Unity both are read-only and come from
        /// Move.
        /// </summary>
        public bool isGrounded;
        public Vector3 velocity;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;
        /// <summary>
        /// Once Play is called, isPlaying stays true here; in Unity it turns false when the clip
        /// ends or is stopped.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class Collider2D : Component { }

    public class TargetJoint2D : Component { }

    // A contact as the host delivers it: the other object.
    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }
}

namespace UnityEngine.UI
{
    public class RawImage : Component { public Rect uvRect = new Rect(0f, 0f, 1f, 1f); }
}
