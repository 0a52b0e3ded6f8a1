using System;


namespace Toolkit
{
    /// <summary>
    /// A coordinate together with a duration and a timestamp of when it was received.
    /// </summary>
    public sealed class GeoReading
    {
        /// <summary>
        /// The duration that this information is valid for.
        /// </summary>
        private readonly double duration;

        /// <summary>
        /// The coordinate that is held.
        /// </summary>
        private readonly Coordinate value;

        /// <summary>
        /// The timestamp for when the information was received.
        /// </summary>
        private readonly DateTime timeReceived;

        /// <summary>
        /// Records a zero duration stamped with the current UTC time.
        /// </summary>
        public GeoReading(Coordinate value) : this(value, 0, DateTime.UtcNow)
        {
        }

        /// <summary>
        /// No check is made on duration or timeReceived; they are stored as given.
        /// </summary>
        public GeoReading(Coordinate value, double duration, DateTime timeReceived)
        {
            this.value = value;
            this.duration = duration;
            this.timeReceived = timeReceived;
        }

        /// <summary>
        /// The duration that this information is valid for.
        /// </summary>
        public double Duration => duration;

        /// <summary>
        /// The coordinate that is held.
        /// </summary>
        public Coordinate Value => value;

        /// <summary>
        /// The timestamp for when the information was received.
        /// </summary>
        public DateTime TimeReceived => timeReceived;

        public override string ToString()
        {
            return string.Format("CacheTimestamp: Duration: {0}, Value: {1}, Time Received: {2}",
                Duration,
                Value,
                TimeReceived);
        }
    }
}
