/*
 * A two-level dictionary. Its indexer adds an empty inner dictionary for a missing outer key, so
 * d[a][b] = c works without setup, while ContainsKey(a, b) checks both levels without adding
 * anything.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
	public new Dictionary<T2, T3> this[T1 key]
	{
		get
		{
			if (!ContainsKey(key))
			{
				Add(key, new Dictionary<T2, T3>());
			}

			Dictionary<T2, T3> value;
			TryGetValue(key, out value);
			return value;
		}
	}

	public bool ContainsKey(T1 key1, T2 key2)
	{
		Dictionary<T2, T3> nestedDictionary;
		TryGetValue(key1, out nestedDictionary);
		if (nestedDictionary == null)
		{
			return false;
		}
		return nestedDictionary.ContainsKey(key2);
	}
}
