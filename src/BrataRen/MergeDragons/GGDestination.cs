/*
 * Holds one fixed world position that GGWanderer moves toward.
 */
using UnityEngine;

namespace BrataRen.MergeDragons
{
	public class GGDestination
	{
		public readonly Vector3 position;

		public GGDestination(Vector3 position)
		{
			this.position = position;
		}
	}
}
