/*
 * Immutable record of elapsed time, remaining time and predicted total duration; each TimeSpan is
 * stored as given, and no relation between the three is enforced.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
	public class TimeEstimate
	{
		public TimeEstimate(TimeSpan timeElapsed, TimeSpan timeRemaining, TimeSpan predictedDuration)
		{
			TimeElapsed = timeElapsed;
			TimeRemaining = timeRemaining;
			PredictedDuration = predictedDuration;
		}

		public TimeSpan TimeElapsed { get; }

		public TimeSpan TimeRemaining { get; }

		public TimeSpan PredictedDuration { get; }
	}
}
