// Stand-in for the LeanTween plug-in: moveLocalY tweens with ease and ping-pong loops, and cancel, advanced by UnityEngine.Engine.RunFrame.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only linear and easeInOutQuad exist in this stub; LeanTween's own LeanTweenType has many more
/// ease types.
/// </summary>
public enum LeanTweenType
{
    linear,
    easeInOutQuad
}

public class LTDescr
{
    internal Transform target;
    internal float from;
    internal float to;
    internal float time;
    internal float elapsed;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal bool pingPong;
    internal int loops;
    internal Action onComplete;

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    // Each loop goes to the target and back.
    public LTDescr setLoopPingPong(int loops)
    {
        pingPong = true;
        this.loops = loops;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    internal void SetValue(float progress)
    {
        float p = progress;
        if (ease == LeanTweenType.easeInOutQuad)
            p = p < 0.5f ? 2f * p * p : 1f - (-2f * p + 2f) * (-2f * p + 2f) / 2f;
        SetY(from + (to - from) * p);
    }

    internal void SetY(float y)
    {
        Vector3 position = target.localPosition;
        position.y = y;
        target.localPosition = position;
    }
}

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
    {
        LTDescr d = new LTDescr { target = gameObject.transform, from = gameObject.transform.localPosition.y, to = to, time = time };
        tweens.Add(d);
        return d;
    }

    // Removes the object's tweens without completing them.
    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(d => d.target == gameObject.transform);
    }

    internal static void Advance(float dt)
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            d.elapsed += dt;
            if (d.elapsed >= (d.pingPong ? 2f * d.time * d.loops : d.time))
            {
                d.SetY(d.pingPong ? d.from : d.to);
                tweens.Remove(d);
                if (d.onComplete != null) d.onComplete();
            }
            else
            {
                // A ping-pong period: from -> to -> from.
                float t = d.pingPong ? d.elapsed / d.time % 2f : d.elapsed / d.time;
                d.SetValue(t <= 1f ? t : 2f - t);
            }
        }
    }
}
