/*
 * Picks a random list element; the integer Range excludes Count, and an empty list throws.
 */
using System;
using System.Collections.Generic;

namespace BrataRen.MergeDragons
{
	public static class GGRandomExtensions
	{
		public static T Random<T>(this List<T> list)
		{
			return list[UnityEngine.Random.Range(0, list.Count)];
		}
	}
}
