/*
 * Reports an entry's hours and earnings as decimals, in total and for time-and-a-half and
 * double-time.
 */
namespace HoursTrackerApp.GAndroid {
	public interface ISummarizableEntry {

		decimal TotalFractionalDuration { get; }
		decimal TotalMoneyEarned { get; }

		decimal TimeAndAHalfFractionalDuration { get; }
		decimal TimeAndAHalfMoneyEarned { get; }

		decimal DoubleTimeFractionalDuration { get; }
		decimal DoubleTimeMoneyEarned { get; }

	}

}
