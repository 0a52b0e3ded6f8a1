/*
 * Resolves a time entry to its start time; Midpoint ignores the new date and returns the maximum
 * date unchanged.
 */
using System;






namespace TimeTracking

{
    public sealed class StartTimeProvider : IDateResolver

    {

        public StartTimeProvider() : base() {

        }



        public DateTime Resolve(TimeEntry value) {

            DateTime answer = value.DateTimeStarted;

            return answer;

        }



        public DateTime Midpoint(DateTime maxDate, DateTime newDate) {

            var answer = maxDate;

            return answer;

        }



    }

}
