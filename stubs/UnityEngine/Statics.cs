// Stand-in for a fresh process: a phone starts the game anew each time, with every static field of the
// game's classes at its first value. The host may start the game several times in one process, so the
// first values are kept at the first start and put back at each later one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Statics
	{
		static readonly Dictionary<FieldInfo, object> first = new Dictionary<FieldInfo, object>();
		static Assembly kept;

		internal static void Fresh(Assembly game)
		{
			if (kept != game)
			{
				kept = game;
				first.Clear();
				foreach (Type t in game.GetTypes())
				{
					if (t.ContainsGenericParameters) continue;
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) first[f] = Copy(f.GetValue(null));
				}
				return;
			}
			foreach (KeyValuePair<FieldInfo, object> kv in first) kv.Key.SetValue(null, Copy(kv.Value));
		}

		/// <summary>A list or array is copied, so that what the game adds to it stays out of the first value.</summary>
		static object Copy(object value)
		{
			if (value is Array a) return a.Clone();
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(item);
				return copy;
			}
			return value;
		}
	}
}
