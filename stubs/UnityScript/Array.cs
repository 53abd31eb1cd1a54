// Working replacement of the UnityScript/Boo runtime library (UnityScript.Lang; not served by
// NuGet), written from the game's calls: UnityScript's JavaScript-style growable Array of objects.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	[Serializable]
	public class Array : CollectionBase
	{
		public Array()
		{
		}

		public Array(params object[] items)
		{
			InnerList.AddRange(items);
		}

		// A copy of another collection's elements.
		public Array(IEnumerable items)
		{
			foreach (object item in items)
			{
				InnerList.Add(item);
			}
		}

		// A built-in array becomes an Array of its elements (UnityScript converts on assignment).
		public static implicit operator Array(System.Array items)
		{
			return new Array((IEnumerable)items);
		}

		public object this[int index]
		{
			get { return InnerList[index]; }
			set { InnerList[index] = value; }
		}

		public int length
		{
			get { return InnerList.Count; }
		}

		public void Add(object value)
		{
			InnerList.Add(value);
		}

		public int Push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}

		public void clear()
		{
			InnerList.Clear();
		}

		public int push(object value)
		{
			return Push(value);
		}

		// A built-in array of type with the elements converted to it.
		public System.Array ToBuiltin(Type type)
		{
			System.Array result = System.Array.CreateInstance(type, InnerList.Count);
			for (int i = 0; i < InnerList.Count; i++)
			{
				result.SetValue(Boo.Lang.Runtime.RuntimeServices.Coerce(InnerList[i], type), i);
			}
			return result;
		}
	}
}
