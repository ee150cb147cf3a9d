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
        public static double TicksPerMicrosecond; //Stopwatch.Frequency is # of ticks per second.

        /// <summary>
        /// Gives the opportunity to charge the function with the get call.
        /// </summary>
        public static void NoOp() { }

        static HighResolutionTimer()
        {
            Timer = new Stopwatch();
            Timer.Start();
            // Kept with its fraction: a 3.579545 MHz frequency gives 3.579545 ticks per microsecond.
            TicksPerMicrosecond = Stopwatch.Frequency / (1000.0*1000.0);
        }

        public static long Microseconds
        {
            get { return (long)(Timer.ElapsedTicks / TicksPerMicrosecond); }
        }

        public static long Milliseconds
        {
            get { return Timer.ElapsedMilliseconds; }
        }

    }
}
