// Stand-in for UnityScript's dynamic Array, the runtime type that converted scripts hold.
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
}
