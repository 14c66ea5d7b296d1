// Stand-in for UnityEngine.Object (Unity engine): base of every engine object, with name, Destroy and Unity's "destroyed equals null" comparison.
namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			UnityHost.DestroyNow(obj);
		}

		public static void Destroy(Object obj, float t)
		{
			if (t <= 0f)
			{
				UnityHost.DestroyNow(obj);
			}
			else
			{
				UnityHost.DestroyLater(obj, t);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// There are no scene loads without Unity, so every object already survives.
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}
}
