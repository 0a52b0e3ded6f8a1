/*
 * Stores two overtime tiers, each a SortOrder value with an hour and a minute count, as plain
 * read-write properties with no validation or checks between tiers.
 */
namespace TimeTracking {
	public sealed class OvertimeRates {

		SortOrder rate1;

		/// <summary>
		/// Hours and minutes are separate fields that start at zero; nothing keeps minutes within 0
		/// to 59 or rejects negative values.
		/// </summary>
		int numberOfHoursForOvertime1 = 0;

		int numberOfMinutesForOvertime1 = 0;



		SortOrder rate2;

		int numberOfHoursForOvertime2 = 0;

		int numberOfMinutesForOvertime2 = 0;



		public SortOrder Rate1 {

			get {

				return this.rate1;

			}

			set {

				this.rate1 = value;

			}

		}



		public int NumberOfHoursForOvertime1 {

			get {

				return this.numberOfHoursForOvertime1;

			}

			set {

				this.numberOfHoursForOvertime1 = value;

			}

		}



		public int NumberOfMinutesForOvertime1 {

			get {

				return this.numberOfMinutesForOvertime1;

			}

			set {

				this.numberOfMinutesForOvertime1 = value;

			}

		}



		public SortOrder Rate2 {

			get {

				return this.rate2;

			}

			set {

				this.rate2 = value;

			}

		}



		public int NumberOfHoursForOvertime2 {

			get {

				return this.numberOfHoursForOvertime2;

			}

			set {

				this.numberOfHoursForOvertime2 = value;

			}

		}



		public int NumberOfMinutesForOvertime2 {

			get {

				return this.numberOfMinutesForOvertime2;

			}

			set {

				this.numberOfMinutesForOvertime2 = value;

			}

		}



	}



}
