// A plain stand-in for the Unity engine, not Unity's code: the objects and components that src/ uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>A new active object named as the original plus "(Clone)", with a copy of each of its components.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>The new object joins the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first active object of that name in the scene, else null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine at once up to its first yield; the engine goes on with it when that wait is over.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Euler(new Vector3());

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        /// <summary>Turns the object by angle degrees about its own axis.</summary>
        public void Rotate(Vector3 axis, float angle) => rotation *= Quaternion.AngleAxis(angle, axis);
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4,
        FreezeAll = 7,
    }

    /// <summary>No gravity and no motion: it only keeps its velocity and constraints.</summary>
    public class Rigidbody2D : Component
    {
        public RigidbodyConstraints2D constraints;
        public Vector2 velocity;

        /// <summary>Adds what one 0.02 s step of a body of mass 1 would.</summary>
        public void AddForce(Vector2 force) => velocity += force * 0.02f;
    }

    /// <summary>An object whose collider is disabled gets no contacts.</summary>
    public class BoxCollider2D : Behaviour { }

    /// <summary>A contact with one other object, at one point. With no shapes to go by, the point's normal points from the
    /// other object's position toward this one's, along the axis on which they lie further apart.</summary>
    public class Collision2D
    {
        readonly Vector2 normal;

        internal Collision2D(GameObject self, GameObject other)
        {
            gameObject = other;
            float x = self.transform.position.x - other.transform.position.x, y = self.transform.position.y - other.transform.position.y;
            normal = Math.Abs(y) >= Math.Abs(x) ? new Vector2(0, Math.Sign(y)) : new Vector2(Math.Sign(x), 0);
        }

        public GameObject gameObject { get; }
        public ContactPoint2D[] contacts => new[] { new ContactPoint2D { normal = normal } };
    }

    public struct ContactPoint2D
    {
        public Vector2 normal { get; internal set; }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger { get; private set; }
        public void SetTrigger(string name) => lastTrigger = name;
    }

    public class AudioSource : Behaviour
    {
        public int plays { get; private set; }
        public void PlayDelayed(float delay) => plays++;
    }

    public class SpriteRenderer : Component { }

    public class ScriptableObject : Object { }

    public class WaitForSecondsRealtime
    {
        public WaitForSecondsRealtime(float time) => waitTime = time;
        public float waitTime { get; }
    }
}
