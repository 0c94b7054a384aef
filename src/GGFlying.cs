/*
 * Makes an object bob in place. After Init, StartFlying repeats a cycle: wait a random delay from
 * animationDelayRange, then tween local Y up by displacementY and back with an ease-in-out curve.
 * StopFlying stops the loop and cancels every LeanTween on the game object, so a bob in progress
 * halts where it is. LeanTweenExtensions.Wait lets a coroutine yield until a tween completes.
 */
using System.Collections;
using UnityEngine;

public class GGFlying : MonoBehaviour {

    // Keep track of how we've been instantiated
    public float displacementY;
    public float animationDuration;
    public RangeF animationDelayRange;

    public void Init(float displacementY, float animationDuration, RangeF animationDelayRange)
    {
        this.displacementY = displacementY;
        this.animationDuration = animationDuration;
        this.animationDelayRange = animationDelayRange;
    }

    public void StartFlying()
    {
        enabled = true;
        StartCoroutine("FlyingLoop");
    }

    public void StopFlying()
    {
        enabled = false;
        StopCoroutine("FlyingLoop");
        LeanTween.cancel(gameObject);
    }

    IEnumerator FlyingLoop()
    {
        while (enabled)
        {
            // enabled is checked only between cycles, so StopFlying also stops the coroutine
            // directly.
            yield return new WaitForSeconds(animationDelayRange.Random());

            yield return AnimationLoop();
        }
    }

    IEnumerator AnimationLoop()
    {
        // One ping-pong loop goes up and back down, then the tween completes and the wait below ends.
        LTDescr tween = LeanTween.moveLocalY(gameObject, transform.localPosition.y + displacementY, animationDuration).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1);
        yield return tween.Wait();
    }
}

public static class LeanTweenExtensions
{
    /// <summary>
    /// Registers a completion callback that sets a captured flag, then waits until the flag is
    /// true.
    /// </summary>
    public static System.Collections.IEnumerator Wait(this LTDescr tween)
	{
		bool isComplete = false;
		tween.setOnComplete(() => { isComplete = true; });
		
		yield return new WaitUntil(() => isComplete);
	}
}
