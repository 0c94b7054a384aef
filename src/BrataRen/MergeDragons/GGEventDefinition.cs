using System;

namespace BrataRen.MergeDragons
{
	public class GGEventDefinition
	{
		/// <summary>
		/// The span in its two largest units, such as "1d 4h", "4h 12m" or "12m 5s"; a span under a
		/// minute is its seconds, and a negative span reads as "0s".
		/// </summary>
		public static string FormatTimeSpan(TimeSpan i_span)
		{
			if (i_span < TimeSpan.Zero)
				return "0s";
			if (i_span.Days > 0)
				return string.Format("{0}d {1}h", i_span.Days, i_span.Hours);
			if (i_span.Hours > 0)
				return string.Format("{0}h {1}m", i_span.Hours, i_span.Minutes);
			if (i_span.Minutes > 0)
				return string.Format("{0}m {1}s", i_span.Minutes, i_span.Seconds);
			return string.Format("{0}s", i_span.Seconds);
		}
	}
}
