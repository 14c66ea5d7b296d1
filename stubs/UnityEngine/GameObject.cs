// Stand-in for UnityEngine.GameObject (Unity engine): a named object in the host's scene registry holding components.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Holds a name and components, its Transform first; construction registers it with UnityHost,
	/// which also receives each added MonoBehaviour.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			UnityHost.Register(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public static GameObject Find(string name)
		{
			return UnityHost.FindObject(name);
		}

		public T GetComponent<T>()
		{
			for (int i = 0; i < components.Count; i++)
			{
				if (!components[i].destroyed && components[i] is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)System.Activator.CreateInstance(typeof(T), true);
			component.owner = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				UnityHost.AttachBehaviour(behaviour);
			}
			return component;
		}
	}
}
