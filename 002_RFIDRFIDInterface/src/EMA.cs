using System;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// One exponential moving average value: alpha * value + (1 - alpha) * prior EMA.
    /// </summary>
    public class EMA
    {
        private double alpha;
        private double value;

        public EMA(double alpha, double value, double priorEma)
        {
            this.alpha = alpha;
            this.value = alpha * value + (1 - alpha) * priorEma;
        }

        public double Alpha { get { return alpha; } }

        public double Value { get { return value; } }

        /// <summary>
        /// 9 periods give 2 / 10 = 0.2.
        /// </summary>
        public static double AlphaFromPeriod(int periods)
        {
            return 2.0 / (periods + 1);
        }

        /// <summary>
        /// Alpha 0.2 gives 2 / 0.2 - 1 = 9 periods, rounded to the nearest whole number.
        /// </summary>
        public static int PeriodFromAlpha(double alpha)
        {
            return (int)Math.Round(2 / alpha - 1);
        }
    }
}
