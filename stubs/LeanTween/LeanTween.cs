// Stand-in for the LeanTween plug-in: moveLocalY tweens with ease and endless ping-pong, advanced by UnityEngine.Engine.RunFrame.
using System;
using System.Collections.Generic;
using UnityEngine;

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
    internal Action onComplete;

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    public LTDescr setLoopPingPong()
    {
        pingPong = true;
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

    internal static void Advance(float dt)
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            d.elapsed += dt;
            if (d.pingPong)
            {
                if (d.time <= 0f)
                {
                    d.SetY(d.to);
                    continue;
                }
                // One period: from -> to -> from.
                d.elapsed %= 2f * d.time;
                float t = d.elapsed / d.time;
                d.SetValue(t <= 1f ? t : 2f - t);
            }
            else if (d.elapsed >= d.time)
            {
                d.SetY(d.to);
                tweens.Remove(d);
                if (d.onComplete != null) d.onComplete();
            }
            else
            {
                d.SetValue(d.elapsed / d.time);
            }
        }
    }
}
