// Working replacement of the UnityScript/Boo runtime library (UnityScript.Lang; not served by
// NuGet), written from the game's calls: compiled `for (x in list)` loops take their enumerator
// from GetEnumerator and write a changed loop variable back through Update, so a value-type
// element (a struct changed through its boxed copy) lands in the UnityScript Array or value-type
// array it came from; other collections use their own enumerator.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// A loop over null runs no step.
		private static readonly IEnumerator EmptyEnumerator = new object[0].GetEnumerator();

		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null)
			{
				return EmptyEnumerator;
			}
			if (obj is Array || (obj is System.Array && obj.GetType().GetElementType().IsValueType))
			{
				return new ListUpdateableEnumerator((IList)obj);
			}
			IEnumerable enumerable = obj as IEnumerable;
			if (enumerable != null)
			{
				return enumerable.GetEnumerator();
			}
			IEnumerator enumerator = obj as IEnumerator;
			if (enumerator != null)
			{
				return enumerator;
			}
			throw new ArgumentException("Cannot iterate over " + obj.GetType() + ".");
		}

		public static void Update(IEnumerator e, object newValue)
		{
			ListUpdateableEnumerator updateable = e as ListUpdateableEnumerator;
			if (updateable != null)
			{
				updateable.Update(newValue);
			}
		}

		private sealed class ListUpdateableEnumerator : IEnumerator
		{
			private readonly IList list;

			private int index = -1;

			public ListUpdateableEnumerator(IList list)
			{
				this.list = list;
			}

			public object Current
			{
				get { return list[index]; }
			}

			public bool MoveNext()
			{
				index++;
				return index < list.Count;
			}

			public void Reset()
			{
				index = -1;
			}

			// The element written back is most often the very one the loop read (a status the loop
			// body changed in place); writing it again would mark the list changed and break a
			// foreach over the same list around this loop (CharacterControl.StatusUpdate's, whose
			// periodic damage runs AddEffectDamage's loop over the statuses).
			public void Update(object newValue)
			{
				if (!ReferenceEquals(list[index], newValue)) list[index] = newValue;
			}
		}
	}
}
