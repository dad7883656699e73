// Stand-in for Unity: the object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Unity's ToString adds the type in brackets after the name; this stub gives the bare
		/// name.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Every component of the type on an active object, in creation order.</summary>
		public static Object[] FindObjectsOfType(Type _type)
		{
			// Only components are searched, so asking for GameObject finds nothing here, unlike
			// Unity, which returns the active GameObjects.
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in Engine.objects)
			{
				foreach (Component component in gameObject.components)
				{
					if (_type.IsInstanceOfType(component) && gameObject.activeInHierarchy)
						found.Add(component);
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Copies a GameObject, or the GameObject of a component, with all its children. Each
		/// component is a new instance with its fields copied; references into the copied tree point
		/// at the copies.
		/// </summary>
		public static Object Instantiate(Object _original)
		{
			GameObject source = _original is Component ? ((Component)_original).gameObject : (GameObject)_original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component)
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			if (copy.activeInHierarchy)
				Engine.Activated(copy);
			return _original is Component ? map[_original] : copy;
		}

		static GameObject CopyTree(GameObject _source, Transform _parent, Dictionary<Object, Object> _map)
		{
			GameObject copy = new GameObject(_source.name);
			copy.tag = _source.tag;
			copy.activeSelf = _source.activeSelf;
			_map[_source] = copy;
			_map[_source.transform] = copy.transform;
			copy.transform.SetParentLocal(_parent);
			copy.transform.localPosition = _source.transform.localPosition;
			copy.transform.localRotation = _source.transform.localRotation;
			copy.transform.localScale = _source.transform.localScale;
			foreach (Component component in _source.components)
			{
				if (component is Transform)
					continue;
				_map[component] = copy.Add(component.GetType());
			}
			foreach (Transform child in _source.transform)
				CopyTree(child.gameObject, copy.transform, _map);
			return copy;
		}

		/// <summary>
		/// The stand-in's own components keep all their state; game scripts keep their public fields,
		/// as Unity serializes them.
		/// </summary>
		static void CopyFields(Component _from, Component _to, Dictionary<Object, Object> _map)
		{
			for (Type type = _from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				bool isEngineType = type.Assembly == typeof(Component).Assembly;
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Unity also copies private fields marked SerializeField; here they keep their
					// defaults on the copy.
					if ((field.Attributes & FieldAttributes.NotSerialized) != 0 || (!isEngineType && !field.IsPublic))
						continue;
					object value = field.GetValue(_from);
					Object reference = value as Object;
					if (reference != null && _map.ContainsKey(reference))
						value = _map[reference];
					// Lists, arrays and serializable class instances end up shared by the original
					// and the copy here; Unity gives the copy its own deep copies of serialized
					// ones.
					field.SetValue(_to, value);
				}
			}
			_to.Copied();
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf = true;
		[NonSerialized] internal float activatedAt;
		[NonSerialized] Transform cTransform;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string _name)
		{
			name = _name;
			activatedAt = Time.time;
			Engine.objects.Add(this);
			cTransform = (Transform)Add(typeof(Transform));
		}

		public Transform transform { get { return cTransform; } }
		public GameObject gameObject { get { return this; } }

		/// <summary>The object's own flag; it runs only when every parent is active too.</summary>
		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (cTransform.parent == null || cTransform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool _value)
		{
			if (activeSelf == _value)
				return;
			bool wasActive = activeInHierarchy;
			activeSelf = _value;
			if (!wasActive && activeInHierarchy)
				Engine.Activated(this);
			else if (wasActive && !activeInHierarchy)
				Engine.Deactivated(this);
		}

		internal Component Add(Type _type)
		{
			Component component = (Component)Activator.CreateInstance(_type, true);
			component.owner = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Add(typeof(T));
			if (component is MonoBehaviour && activeInHierarchy)
				Engine.Wake((MonoBehaviour)(Component)component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
					return (T)component;
			}
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		/// <summary>The first object, in creation order, that is active and carries the tag.</summary>
		public static GameObject FindGameObjectWithTag(string _tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			foreach (GameObject gameObject in Engine.objects)
			{
				if (gameObject.tag == _tag && gameObject.activeInHierarchy)
					return gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		/// <summary>The old shortcut for the GameObject's own flag.</summary>
		public bool active { get { return owner.active; } set { owner.active = value; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Collider collider { get { return owner.collider; } }
		public Light light { get { return owner.light; } }
		public ParticleSystem particleSystem { get { return owner.particleSystem; } }
		public Camera camera { get { return owner.camera; } }

		internal virtual void Copied() { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		/// <summary>
		/// The setter only stores the flag; Unity also sends OnEnable or OnDisable when the flag
		/// changes on an active object.
		/// </summary>
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken;
		[NonSerialized] internal bool started;
		[NonSerialized] internal List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>Runs the routine to its first yield now, and on from there frame by frame.</summary>
		public Coroutine StartCoroutine(IEnumerator _routine)
		{
			Coroutine coroutine = new Coroutine(_routine);
			coroutines.Add(coroutine);
			Engine.Advance(this, coroutine);
			return coroutine;
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		Vector3 localPositionValue;
		Quaternion localRotationValue = Quaternion.identity;
		Vector3 localScaleValue = Vector3.one;
		[NonSerialized] Transform parentTransform;
		[NonSerialized] List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation, as Unity does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				// localScale is left as it was; Unity adjusts it so the world scale survives the
				// reparenting.
				SetParentLocal(value);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal void SetParentLocal(Transform _parent)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = _parent;
			if (_parent != null)
				_parent.children.Add(this);
		}

		public Vector3 localPosition { get { return localPositionValue; } set { localPositionValue = value; } }
		public Quaternion localRotation { get { return localRotationValue; } set { localRotationValue = value; } }
		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }

		internal Vector3 lossyScale
		{
			get { return parentTransform == null ? localScaleValue : Vector3.Scale(parentTransform.lossyScale, localScaleValue); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPositionValue : parentTransform.TransformPoint(localPositionValue); }
			set { localPositionValue = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue; }
			set { localRotationValue = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		/// <summary>
		/// Unity applies each ancestor's scale and rotation in turn; this stub applies the product
		/// of all scales before the combined rotation, so results differ when a non-uniformly
		/// scaled ancestor sits above a rotated one.
		/// </summary>
		public Vector3 TransformPoint(Vector3 _point) { return position + rotation * Vector3.Scale(lossyScale, _point); }

		public Vector3 InverseTransformPoint(Vector3 _point)
		{
			Vector3 scale = lossyScale;
			Vector3 local = Quaternion.Inverse(rotation) * (_point - position);
			return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
		}

		public Vector3 TransformDirection(Vector3 _direction) { return rotation * _direction; }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 _translation) { position += rotation * _translation; }

		public void Rotate(Vector3 _eulerAngles) { localRotationValue = localRotationValue * Quaternion.Euler(_eulerAngles.x, _eulerAngles.y, _eulerAngles.z); }

		public void Rotate(Vector3 _axis, float _angle) { localRotationValue = localRotationValue * Quaternion.AngleAxis(_angle, _axis); }

		/// <summary>
		/// This iterates a copy, so reparenting children inside a foreach still visits each one;
		/// Unity walks the live child list and can skip some.
		/// </summary>
		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
	}
}
