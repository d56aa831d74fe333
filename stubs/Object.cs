// Stand-in for the Unity engine: objects, components, behaviours and transforms, kept plain.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int created;
		internal readonly int order = ++created;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Copies the whole hierarchy; fields that point inside it point at the copy's counterparts.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<Object, Object>();
			Transform copy = Copy(source.transform, null, map);
			copy.name = source.name + "(Clone)";
			copy.position = position;
			foreach (var pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields(pair.Key, pair.Value, map);
				}
			}
			return (T)map[original];
		}

		static Transform Copy(Transform source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, source.GetType());
			copy.tag = source.tag;
			copy.SetActive(source.gameObject.activeSelf);
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.localPosition;
			map[source.gameObject] = copy;
			map[source] = copy.transform;
			foreach (Component component in source.gameObject.components.Skip(1))
			{
				map[component] = copy.AddComponent(component.GetType());
			}
			foreach (Transform child in source.children)
			{
				Copy(child, copy.transform, map);
			}
			return copy.transform;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				if (type == typeof(MonoBehaviour))
				{
					continue;
				}
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(from);
					if (value is Object reference && map.TryGetValue(reference, out Object counterpart))
					{
						value = counterpart;
					}
					if (value is Object[] array)
					{
						var copied = (Object[])array.Clone();
						for (int i = 0; i < copied.Length; i++)
						{
							if (copied[i] != null && map.TryGetValue(copied[i], out Object item))
							{
								copied[i] = item;
							}
						}
						value = copied;
					}
					field.SetValue(to, value);
				}
			}
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// A component passed here is ignored in this stub, while Unity removes it.
			if (obj is GameObject gameObject)
			{
				Engine.pendingDestroy.Add(gameObject);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>
		/// The object is in the scene at once; a RectTransform among the types makes it a UI object.
		/// </summary>
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			AddComponent(types.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach (Type type in types.Where(type => !typeof(Transform).IsAssignableFrom(type)))
			{
				AddComponent(type);
			}
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes in this stub. Unity also sends OnEnable or OnDisable.
			activeSelf = value;
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs to the first yield at once; the engine resumes it in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Keeps the world position, as Unity does.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
			position = world;
		}

		public void Translate(Vector3 translation)
		{
			localPosition += translation;
		}
	}

	public class RectTransform : Transform
	{
		public void SetSiblingIndex(int index)
		{
			parent.children.Remove(this);
			parent.children.Insert(index, this);
		}
	}
}
