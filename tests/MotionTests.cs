/*
 * Checks three movement components on bare GameObjects, each driven frame by frame through
 * Engine.RunFrame with a chosen time step. GGFlying bobs vertically after a delay, GGWanderer
 * idles and then steps toward destinations from a factory, and GGRotator flips its facing and yaw
 * to follow horizontal movement. Add makes a fresh object for every test, so no state carries
 * between tests. Delay ranges have equal ends, which makes every timed phase deterministic and
 * every asserted coordinate exact.
 */
using System.Collections.Generic;
using BrataRen.MergeDragons;
using UnityEngine;
using Xunit;

public class MotionTests
{
    /// <summary>
    /// Gives a new GameObject with one component of type T at the given world position.
    /// </summary>
    static T Add<T>(Vector3 at) where T : MonoBehaviour, new()
    {
        var c = new GameObject("x").AddComponent<T>();
        c.transform.position = at;
        return c;
    }

    [Fact]
    public void Flying_AfterEachDelay_BobsUpAndBackOnce()
    {
        var f = Add<GGFlying>(new Vector3(0, 2, 0));
        // With these arguments a bob rises one unit, from y = 2 to y = 3.
        f.Init(1f, 1f, new RangeF(0.5f, 0.5f));
        f.StartFlying();
        var ys = new List<float>();
        foreach (var dt in new[] { 0.25f, 0.25f, 0.25f, 0.5f, 1f, 0.25f, 0.5f, 0.5f })
        {
            Engine.RunFrame(dt);
            ys.Add(f.transform.localPosition.y);
        }
        // delay, tween 0.25 s in (eased), 0.5 s (halfway), top, back down and done, the next delay, the next bob
        Assert.Equal(new[] { 2f, 2.125f, 2.5f, 3f, 2f, 2f, 2.5f, 3f }, ys);
    }

    [Fact]
    public void Flying_StoppedDuringTheDelayOrABob_StaysPut()
    {
        var f = Add<GGFlying>(new Vector3(0, 2, 0));
        f.Init(1f, 1f, new RangeF(0.5f, 0.5f));
        f.StartFlying();
        Engine.RunFrame(0.25f);
        f.StopFlying();
        // Stopped a quarter second into the delay, four more frames leave y at its starting value
        // of 2.
        for (int i = 0; i < 4; i++) Engine.RunFrame(0.25f);
        Assert.Equal(2f, f.transform.localPosition.y);

        // Stopped halfway up a bob, it stays there.
        f.StartFlying();
        // Three quarter-second frames after a restart reach the same point as the third frame of
        // the first test, y = 2.5.
        for (int i = 0; i < 3; i++) Engine.RunFrame(0.25f);
        f.StopFlying();
        Engine.RunFrame(0.5f);
        Assert.Equal(2.5f, f.transform.localPosition.y);
    }

    [Fact]
    public void Wanderer_AfterIdling_WalksOntoTheDestination()
    {
        var w = Add<GGWanderer>(new Vector3());
        Assert.False(w.enabled);
        w.Init(2f, 3f, new RangeF(0.5f, 0.5f), () => new GGDestination(new Vector3(3, 4, 0)));
        w.StartWandering();
        Engine.RunFrame(0.25f);
        // The first quarter second is still within the 0.5 s idle, so nothing moves.
        Assert.Equal(new Vector3(), w.transform.position);
        Engine.RunFrame(0.25f); // idle over: one step of 2 * 3 * 0.25 toward (3, 4)
        // The 1.5 step goes along the unit direction (0.6, 0.8) toward (3, 4), which is 5 away:
        // 1.5 * 0.6 = 0.9 and 1.5 * 0.8 = 1.2.
        Assert.Equal(0.9f, w.transform.position.x, 4);
        Assert.Equal(1.2f, w.transform.position.y, 4);
        for (int i = 0; i < 8; i++)
        {
            Engine.RunFrame(0.25f); // steps to 3 and 4.5, then the one to 6 is not taken
            Assert.True(w.transform.position.magnitude <= 5f, "past the destination");
        }
        // The walk ends exactly on the destination rather than overshooting it.
        Assert.Equal(new Vector3(3, 4, 0), w.transform.position);
    }

    [Fact]
    public void Wanderer_IdlesThenGoesToTheNextDestination_UntilStopped()
    {
        var w = Add<GGWanderer>(new Vector3());
        var next = new Queue<Vector3>(new[] { new Vector3(2, 0, 0), new Vector3(2, 2, 0) });
        // The factory hands out (2, 0, 0) first and then keeps returning (2, 2, 0), since Dequeue
        // is used only while more than one point is queued. These values give steps of 4 * 1 *
        // 0.25 = 1 per frame.
        w.Init(4f, 1f, new RangeF(0.5f, 0.5f), () => new GGDestination(next.Count > 1 ? next.Dequeue() : next.Peek()));
        w.StartWandering();
        for (int i = 0; i < 4; i++) Engine.RunFrame(0.25f); // idle, 2 steps of 1, arrived
        Assert.Equal(new Vector3(2, 0, 0), w.transform.position);
        // After arriving it idles two frames, then one unit step toward (2, 2) makes y nonzero and
        // ends the loop at (2, 1).
        for (int i = 0; i < 4 && w.transform.position.y == 0; i++) Engine.RunFrame(0.25f);
        Assert.Equal(new Vector3(2, 1, 0), w.transform.position);
        w.StopWandering();
        for (int i = 0; i < 4; i++) Engine.RunFrame(0.25f);
        // After StopWandering the position stays where the walk was interrupted.
        Assert.Equal(new Vector3(2, 1, 0), w.transform.position);
    }

    [Fact]
    public void Wanderer_WithARotator_EndsFacingTheWayItWalked()
    {
        var go = new GameObject("x");
        var w = go.AddComponent<GGWanderer>();
        var r = go.AddComponent<GGRotator>();
        var next = new Queue<Vector3>(new[] { new Vector3(2.5f, 0, 0), new Vector3(-1, 0, 0) });
        w.Init(4f, 1f, new RangeF(0.5f, 0.5f), () => new GGDestination(next.Count > 1 ? next.Dequeue() : next.Peek()));
        w.StartWandering();
        for (int i = 0; i < 4; i++) Engine.RunFrame(0.25f);
        // Walking toward +x leaves the rotator on the same object facing right.
        Assert.Equal(FacingDirectionID.Right, r.m_facing);
        for (int i = 0; i < 5; i++) Engine.RunFrame(0.25f); // idle, steps to 1.5, 0.5 and -0.5, arrived
        Assert.Equal(new Vector3(-1, 0, 0), w.transform.position);
        // The remaining destination is the spot it already stands on, so it keeps facing left
        // through the following frames.
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(FacingDirectionID.Left, r.m_facing);
            Engine.RunFrame(0.25f);
        }
    }

    /// <summary>
    /// Moves the rotator sideways by dx, runs one 0.1 s frame and returns the facing and yaw that
    /// frame produced.
    /// </summary>
    static (FacingDirectionID, float) Step(GGRotator r, float dx)
    {
        r.transform.position += new Vector3(dx, 0, 0);
        Engine.RunFrame(0.1f);
        return (r.m_facing, r.transform.localEulerAngles.y);
    }

    [Fact]
    public void Rotator_FlipsToFaceTheWayItMoves()
    {
        var r = Add<GGRotator>(new Vector3());
        r.transform.localEulerAngles = new Vector3(10, 0, 5); // a tilt that flips keep
        // With no movement, the first frame leaves it facing left at yaw 0.
        Assert.Equal((FacingDirectionID.Left, 0f), Step(r, 0)); // Start
        // A move to the right starts a flip, and after one frame it is halfway, at yaw 90.
        Assert.Equal((FacingDirectionID.FlippingRight, 90f), Step(r, 1));
        // Only the yaw changes during the flip, and the x and z tilt survive.
        Assert.Equal(new Vector3(10, 90, 5), r.transform.localEulerAngles);
        // The next frame finishes the flip even with no movement, at yaw 180.
        Assert.Equal((FacingDirectionID.Right, 180f), Step(r, 0));
        Assert.Equal((FacingDirectionID.Right, 180f), Step(r, 1));
        Assert.Equal((FacingDirectionID.FlippingLeft, 90f), Step(r, -1));
        Assert.Equal((FacingDirectionID.Left, 0f), Step(r, -1));
    }

    [Fact]
    public void Rotator_Disabled_StartsNoFlipButFinishesOne()
    {
        var r = Add<GGRotator>(new Vector3());
        Step(r, 0);
        Step(r, 1);
        // Disabled right after a flip to the right has started.
        r.Enabled = false;
        // The flip under way still completes to Right at 180, although this frame moves left.
        Assert.Equal((FacingDirectionID.Right, 180f), Step(r, -1));
        // A further move left starts no new flip while disabled.
        Assert.Equal((FacingDirectionID.Right, 180f), Step(r, -1));
    }
}
