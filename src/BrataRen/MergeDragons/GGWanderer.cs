/*
 * Moves an object around by alternating a random idle pause with a straight-line walk to a
 * destination. Awake turns the component off until StartWandering runs the loop. Init must come
 * first, because each walk calls getDestination. Each frame the walk advances speed * speedFactor
 * * deltaTime along the initial direction and snaps to the target once that step would reach it.
 */
using System.Collections;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	public class GGWanderer : MonoBehaviour
	{
		// Keep track of how we've been instantiated
		public float speed;
		public float speedFactor;
		public RangeF idleTimeRange;
		public System.Func<GGDestination> getDestination;

		private void Awake()
		{
			StopWandering();
		}

		public void Init(float speed, float speedFactor, RangeF idleTimeRange, System.Func<GGDestination> getDestination)
		{
			this.speed = speed;
			this.speedFactor = speedFactor;
			this.idleTimeRange = idleTimeRange;
			this.getDestination = getDestination;
		}

		public void StartWandering()
		{
			enabled = true;
			StartCoroutine("Loop");
		}

		public void StopWandering()
		{
			enabled = false;
			StopCoroutine("Loop");
		}

		IEnumerator Loop()
		{
			// StopWandering clears enabled and also stops the coroutine by name.
			while (enabled)
			{
				yield return IdleLoop();

				yield return WanderLoop();
			}
		}

		IEnumerator WanderLoop()
		{
			var destination = getDestination();
			// The direction is fixed when the walk starts; only the remaining distance is measured
			// each frame.
			var direction = (destination.position - transform.position).normalized;

			var distance = float.MaxValue;
			var displacement = 0f;

			while (displacement < distance)
			{
				displacement = speed * speedFactor * Time.deltaTime;
				distance = (destination.position - transform.position).magnitude;
				// When the step would reach or pass the target, the loop ends and the position
				// snaps to the destination.
				if (displacement >= distance)
					break;
				transform.position += direction * displacement;
				yield return null;
			}

			transform.position = destination.position;
		}

		IEnumerator IdleLoop()
		{
			yield return new WaitForSeconds(idleTimeRange.Random());
		}
	}
}
