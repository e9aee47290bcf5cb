// Stand-in for the two script runtimes that the compiled scripts call (no registry serves
// either): Boo.Lang.Runtime.RuntimeServices and UnityScript.Lang's Array and
// UnityRuntimeServices, with only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The script language's "+" on a string: the other side as text.</summary>
		public static string op_Addition(string left, object right) => left + right;

		public static int UnboxInt32(object value) => Convert.ToInt32(value);

		public static float UnboxSingle(object value) => Convert.ToSingle(value);
	}
}

namespace UnityScript.Lang
{
	/// <summary>The script language's growable list of any values.</summary>
	public class Array : IEnumerable
	{
		readonly List<object> items;

		public Array() => items = new List<object>();

		public Array(params object[] values) => items = new List<object>(values);

		public int length => items.Count;

		public object this[int index]
		{
			get => items[index];
			set => items[index] = value;
		}

		public void Push(object value) => items.Add(value);

		public void RemoveAt(int index) => items.RemoveAt(index);

		public void Clear() => items.Clear();

		public IEnumerator GetEnumerator() => new Enumerator { array = this };

		internal class Enumerator : IEnumerator
		{
			public Array array;
			public int index = -1;

			public object Current => array[index];

			public bool MoveNext() => ++index < array.length;

			public void Reset() => index = -1;
		}
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object collection) => ((IEnumerable)collection).GetEnumerator();

		/// <summary>Writes a value changed in a foreach loop back to the element being visited.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (enumerator is Array.Enumerator visit)
			{
				visit.array[visit.index] = newValue;
			}
		}
	}
}
