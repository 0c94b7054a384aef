using System;

namespace BrataRen.MergeDragons
{
	public static class Timer
	{
		/// <summary>
		/// The seconds as GGEventDefinition.FormatTimeSpan shows them; with i_roundUp a part of a
		/// second counts as a whole one, else it is dropped.
		/// </summary>
		public static string GetDisplayString(float i_seconds, bool i_roundUp)
		{
			double seconds = i_roundUp ? Math.Ceiling(i_seconds) : Math.Floor(i_seconds);
			return GGEventDefinition.FormatTimeSpan(TimeSpan.FromSeconds(seconds));
		}
	}
}
