// Stand-in for the Unity engine (UnityEngine): the objects, components and behaviours that the game's
// scripts use, with only the members that they call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Clones the object and its components, with their field values, as a child of parent.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.SetParent(parent);
            foreach (Component component in original.GetComponents<Component>())
            {
                copy.Attach(component.Copy());
            }
            return copy;
        }
    }

    /// <summary>A new object goes into the scene as a root, as in Unity.</summary>
    public class GameObject : Object
    {
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this, name = name };
            Host.Roots.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>Adds the component and calls its Awake at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Host.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>Position and scale relative to the parent; enumerating it gives the children.</summary>
    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this); else Host.Roots.Remove(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this); else Host.Roots.Add(gameObject);
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>Calls the named method once that much game time has passed.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add((this, methodName, Time.time + time));
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(pending => pending.target == this && pending.method == methodName);
        }

        /// <summary>Runs the coroutine up to its first yield; later frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Host.coroutines.Add(routine);
        }
    }

    public class ScriptableObject : Object { }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public struct AnimatorStateInfo
    {
        public float length;
        public float normalizedTime;
    }

    public class Animator : Behaviour
    {
        /// <summary>Host API: the behaviours that the animator's states hold.</summary>
        public readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
    }

    public class AudioSource : Behaviour { }

    public class Sprite : Object { }

    public class GUISkin : ScriptableObject { }

    /// <summary>No renderer is rebuilt: a texture here holds no pixels.</summary>
    public class Texture2D : Object
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }
    }

    public enum TextureFormat { RGB24 }

    public class YieldInstruction { }

    public class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal System.Threading.Tasks.Task task;

        public bool isDone { get { return task.IsCompleted; } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }
}
