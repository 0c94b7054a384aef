using UnityEngine;

/// <summary>
/// Times are DateTime ticks (100 ns, UTC), so one second is 1e7 ticks.
/// </summary>
[System.Serializable]
public class GGClock : System.ICloneable
{
	public long timeStart;
	public long timeEnd;

	public GGClock() {}
	public GGClock(float inSeconds)
	{
		timeStart = now;
		// Float precision limits long durations: 3600 seconds becomes 36,000,000,000 ticks after
		// rounding to float.
		timeEnd = timeStart + (long)(inSeconds * 1e7f);
	}
	public GGClock(long timeStart, long timeEnd)
	{
		this.timeStart = timeStart;
		this.timeEnd = timeEnd;
	}

	public long duration
	{
		get { return timeEnd - timeStart; }
	}

	public static long now
	{
		get { return System.DateTime.UtcNow.Ticks; }
	}

	public int GetCyclesElapsed()
	{
		var cycleSensitive_timestamp = now - timeStart;
		// Whole cycles since start; with a 10 s duration and 25 s elapsed this gives 2. A zero
		// duration divides by zero.
		var numCycles = Mathf.FloorToInt(cycleSensitive_timestamp / (float)duration);
		return numCycles;
	}

	public int GetRemaining()
	{
		var timeRemainingInTicks = timeEnd - now;
		// Rounds up, so 0.2 s left reads as 1, and it goes negative once past due.
		var timeRemainingInSeconds = Mathf.CeilToInt(timeRemainingInTicks / 1e7f);
		return timeRemainingInSeconds;
	}

	public int GetElapsed()
	{
		var timeElapsedInTicks = now - timeStart;
		var timeElapsedInSeconds = Mathf.CeilToInt(timeElapsedInTicks / 1e7f);
		return timeElapsedInSeconds;
	}

	public bool IsDue()
	{
		return now >= timeEnd;
	}

	public void Reset()
	{
		// Duration is read before timeStart moves, so the length is kept.
		timeEnd = now + duration;
		timeStart = now;
	}

	/// <summary>
	/// Reset based on cycle
	/// </summary>
	public void ResetCycleSensitive()
	{
		long durationLong = duration;
		// Steps the end forward in whole durations so the schedule stays aligned to the original
		// start. A zero duration leaves the end where it is.
		while (durationLong > 0 && timeEnd < now)
		{
			timeEnd = timeEnd + durationLong;
		}
		timeStart = timeEnd - durationLong;
	}

	public object Clone()
	{
		return new GGClock(timeStart, timeEnd);
	}
}
