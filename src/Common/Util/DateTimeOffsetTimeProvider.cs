#nullable disable
using System;
using Akka.Actor;

namespace Petabridge.Cmd.Common.Util
{
    /// <summary>
    ///     Implements the ITimeProvider using the <see cref="DateTimeOffset.UtcNow" /> time accessor.
    /// </summary>
    sealed class DateTimeOffsetTimeProvider : ITimeProvider
    {
        /// <summary>
        ///     Utilizes the <see cref="DateTimeOffset.UtcNow" /> time accessor for getting
        ///     the timestamp used inside the scheduler.
        /// </summary>
        public DateTimeOffset Now => DateTimeOffset.UtcNow;

        public TimeSpan MonotonicClock { get; }
        public TimeSpan HighResMonotonicClock { get; }
    }
}
