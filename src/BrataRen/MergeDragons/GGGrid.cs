/*
 * A generic 2D grid stored as data[y, x], with dimensions held as (width, height) in a GGIndex.
 * Get and Set quietly ignore out-of-bounds indices: Get returns default(T) and Set does nothing.
 * GGIndex is a value-type x/y pair with arithmetic, equality and row-by-row enumeration over a
 * half-open rectangle.
 */
using System;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	[System.Serializable]
	public class GGGrid<T>
	{
		public T[,] data;

		public GGIndex dimensions { get; set; }

		/// <summary>
		/// Leaves data null and dimensions zero, so Enumerate and Init visit nothing until they are
		/// set.
		/// </summary>
		public GGGrid() {}
		public GGGrid(int width, int height)
		{
			dimensions = new GGIndex(width, height);
			// The array is indexed row first, so height is its first dimension.
			data = new T[height, width];
		}
		public GGGrid(GGIndex dimensions)
		{
			this.dimensions = dimensions;
			data = new T[dimensions.y, dimensions.x];
		}
		public GGGrid(T[,] data)
		{
			this.data = data;
			// GetLength(1) is the width and GetLength(0) is the height, matching the [y, x]
			// layout.
			dimensions = new GGIndex(data.GetLength(1), data.GetLength(0));
		}
		
		public void Init(Func<GGIndex, T> getData)
		{
			GGIndex.Enumerate
			(
				GGIndex.zero,
                new GGIndex(dimensions.x, dimensions.y),
				(index) => this.Set(index, getData(index))
			);
		}
		
		public bool InBounds(GGIndex index)
		{
			return index.x >= 0 && index.y >= 0 && index.x < dimensions.x && index.y < dimensions.y;
        }
		
		public T Get(GGIndex index)
		{
			if(InBounds(index))
				return data[index.y, index.x];
			return default(T);
		}
		
		public void Set(GGIndex index, T val)
		{
			if(InBounds(index))
				data[index.y, index.x] = val;
		}
		
		public void Enumerate(Action<GGIndex, T> fn)
		{
			GGIndex.Enumerate(GGIndex.zero, dimensions, (index) => fn(index, Get(index)));
		}
	}
	
	[System.Serializable]
	public struct GGIndex
	{
		[Newtonsoft.Json.JsonConstructor]
		public GGIndex(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public int x;
		public int y;

		public static readonly GGIndex zero = new GGIndex(0, 0);

		public Vector2 ToVector2()
		{
			return new Vector2(x, y);
		}

		/// <summary>
		/// The from corner is inclusive and the to corner exclusive, with rows outermost; (0,0) to
		/// (2,1) visits (0,0) and then (1,0).
		/// </summary>
		public static void Enumerate(GGIndex from, GGIndex to, Action<GGIndex> fn)
		{
			for(int j = from.y; j < to.y; j++)
			{
				for(int i = from.x; i < to.x; i++)
				{
					fn(new GGIndex(i, j));
				}
			}
		}

		public bool Equals(GGIndex other)
		{
			return x == other.x && y == other.y;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			return obj is GGIndex && Equals((GGIndex) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// For (1, 2) this gives 397 ^ 2 = 399.
				return (x * 397) ^ y;
			}
		}

		public override string ToString()
		{
			return string.Format("({0}, {1})", x, y);
		}

		public static GGIndex operator +(GGIndex lhs, GGIndex rhs)
		{
			return new GGIndex(lhs.x + rhs.x, lhs.y + rhs.y);
		}

		public static GGIndex operator -(GGIndex lhs, GGIndex rhs)
		{
			return new GGIndex(lhs.x - rhs.x, lhs.y - rhs.y);
		}

		public static bool operator ==(GGIndex lhs, GGIndex rhs)
		{
			return lhs.x == rhs.x && lhs.y == rhs.y;
		}

		public static bool operator !=(GGIndex lhs, GGIndex rhs)
		{
			return !(lhs == rhs);
		}
	}
}
