// Stand-in for the game engine's object model (UnityEngine): objects, game objects, components,
// scripts and transforms, with only the members that the game's scripts call and the few a host
// needs. It is not the engine: no renderer, no real physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Alive(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => Alive(o);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject or a Component can be copied here, and any other Object throws an
			// InvalidCastException, whereas Unity's Instantiate also clones other objects such as
			// materials.
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = source.Copy(map);
			foreach (var component in map.Values.OfType<Component>().ToList())
				Remap(component, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return map[original];
		}

		// Points every reference field that leads inside the original at the copy's matching part.
		static void Remap(Component component, Dictionary<Object, Object> map)
		{
			for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
				foreach (var field in type.GetFields(Engine.Members | System.Reflection.BindingFlags.DeclaredOnly))
				{
					var value = field.GetValue(component);
					if (value is Object single && map.TryGetValue(single, out var mapped))
						field.SetValue(component, mapped);
					else if (value is Object[] array)
					{
						var copy = (Object[])array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy[i] is not null && map.TryGetValue(copy[i], out var item))
								copy[i] = item;
						field.SetValue(component, copy);
					}
				}
		}

		internal Component CloneComponent(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.Cloned();
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			if (obj)
				Engine.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, prefab, keep;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal bool InPrefab => prefab || (transform.parent is not null && transform.parent.gameObject.InPrefab);
		internal bool ActiveInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.ActiveInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Engine.Wake(this);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public IEnumerable<T> GetComponents<T>() => components.OfType<T>().ToList();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		public void SendMessage(string method, object value = null) => Engine.Message(this, method, value, true);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Scene.FirstOrDefault(g => g.tag == tag);

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (var component in components.Where(c => c != transform))
				copy.components.Add((Component)(map[component] = component.CloneComponent(copy)));
			foreach (var child in transform.children)
				child.gameObject.Copy(map).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public void SendMessage(string method, object value = null) => gameObject.SendMessage(method, value);
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void Cloned() => awoken = started = false;

		/// <summary>
		/// This returns nothing, while Unity's StartCoroutine returns a Coroutine that can be
		/// stored and stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public void StartCoroutine(string method, object value) =>
			Engine.Run(this, (IEnumerator)GetType().GetMethod(method, Engine.Members).Invoke(this, new[] { value }));

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Vector3 place;
		/// <summary>
		/// The rotation is a plain field, so turning a parent leaves its children's positions and
		/// rotations as they were, whereas in Unity the children turn with it.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Children keep their offset when their parent moves.
		public Vector3 position
		{
			get => place;
			set
			{
				var offset = value - place;
				place = value;
				foreach (var child in children)
					child.position += offset;
			}
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 forward => rotation * Vector3.forward;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void LookAt(Transform target) => LookAt(target.position);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
	}
}
