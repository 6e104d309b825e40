// Stand-ins for the runtimes that converted UnityScript and Boo scripts call: UnityScript's dynamic
// Array and its length helper, and Boo's addition of a string and a number.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		/// <summary>
		/// Setting it drops the items past the new length, or adds empty ones up to it.
		/// </summary>
		public int length
		{
			get => items.Count;
			set
			{
				if (value < items.Count)
				{
					items.RemoveRange(value, items.Count - value);
				}
				else
				{
					items.AddRange(new object[value - items.Count]);
				}
			}
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) => array.Length;
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, int rhs) => lhs + rhs;
	}
}
