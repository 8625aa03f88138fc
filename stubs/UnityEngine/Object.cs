// A plain stand-in for Unity: objects, game objects, components and their transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Copies the object with its children and components, keeps its active state and runs
		/// Awake on the copies.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: the cast throws for a component, which Unity's
			// Instantiate accepts, and the rotation argument is ignored, the copy keeping the
			// original's angles.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			if (copy.activeInHierarchy)
				Engine.Wake(copy);
			return copy;
		}

		/// <summary>
		/// Takes effect at the end of the frame, or t seconds later.
		/// </summary>
		public static void Destroy(Object obj, float t = 0)
		{
			Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when a tag is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			Engine.objects.Add(this);
			foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
				AddComponent(type);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (activeInHierarchy)
				Engine.Wake(this);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (transform != null && activeInHierarchy)
				Engine.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, params object[] value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, methodName, value);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = (GameObject)MemberwiseClone();
			copy.components = components.Select(c => c.Copy(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(copy.transform);
			Engine.objects.Add(copy);
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour b)
				b.awake = b.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		/// <summary>
		/// Calls the method at most once a frame, in scaled time.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Call(methodName, time, repeatRate));
		}

		IEnumerator Call(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
			while (repeatRate > 0)
			{
				yield return new WaitForSeconds(repeatRate);
				Engine.Send(this, methodName);
			}
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Positions only: no script that translates also rotates, so rotation is kept as angles.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition, localScale = Vector3.one, eulerAngles;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// World position here is just the sum of the parents' positions; Unity also applies
			// the parents' rotation and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Keeps the world position, as Unity does.
		/// </summary>
		public void SetParent(Transform parent)
		{
			Vector3 world = position;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = parent;
			if (parent != null)
				parent.children.Add(this);
			position = world;
		}

		public void Translate(Vector3 translation)
		{
			localPosition = localPosition + translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta, anchoredPosition;

		public Rect rect
		{
			// The rect here always starts at 0,0 with sizeDelta as its size, so height reads
			// sizeDelta.y; Unity offsets the rect by the pivot and derives it from the anchors.
			get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); }
		}
	}
}
