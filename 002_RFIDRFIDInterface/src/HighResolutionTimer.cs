using System.Diagnostics;  // Includes the high resolution timer classes.

namespace RFID.RFIDInterface
{
    /// <summary>
    /// One stopwatch, started when the class is first used, times everything; readings are measured
    /// from that point.
    /// </summary>
    public static class HighResolutionTimer
    {
        public static Stopwatch Timer;
        public static long TicksPerMicrosecond; //Stopwatch.Frequency is # of ticks per second.

        /// <summary>
        /// Gives the opportunity to charge the function with the get call.
        /// </summary>
        public static void NoOp() { }

        static HighResolutionTimer()
        {
            Timer = new Stopwatch();
            Timer.Start();
            // Integer division: a 10 MHz frequency gives 10 ticks per microsecond. Below 1 MHz
            // this is 0 and Microseconds divides by zero.
            TicksPerMicrosecond = Stopwatch.Frequency / (1000L*1000L);
        }

        public static long Microseconds
        {
            get { return Timer.ElapsedTicks / TicksPerMicrosecond; }
        }

        public static long Milliseconds
        {
            get { return Timer.ElapsedMilliseconds; }
        }

    }
}
