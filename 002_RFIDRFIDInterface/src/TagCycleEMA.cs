using System;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// One tag's reads in one cycle, with the mean and EMA of reads per cycle up to it once they
    /// are worked out.
    /// </summary>
    public class TagCycleEMA
    {
        public static readonly TagCycleEMA Empty = new TagCycleEMA(null, ReadCycle.Missing);

        private string tag;
        private ReadCycle cycle;
        private int reads;
        private int? priorReads;
        private EMA ema;

        public TagCycleEMA(string tag, ReadCycle cycle)
        {
            this.tag = tag;
            this.cycle = cycle;
            ClearStats();
        }

        public string Tag { get { return tag; } }

        public ReadCycle Cycle { get { return cycle; } }

        /// <summary>
        /// The reads counted in this cycle.
        /// </summary>
        public int Reads { get { return reads; } }

        /// <summary>
        /// Counts one more read in this same entry.
        /// </summary>
        public static TagCycleEMA operator ++(TagCycleEMA entry)
        {
            entry.reads++;
            return entry;
        }

        /// <summary>
        /// The reads of all earlier cycles.
        /// </summary>
        public int PriorReads
        {
            get { return priorReads.Value; }
            set { priorReads = value; }
        }

        public bool HasTotalReads { get { return priorReads.HasValue; } }

        public bool HasMean { get { return HasTotalReads; } }

        /// <summary>
        /// Mean reads per cycle from cycle 0 through this one.
        /// </summary>
        public double Mean { get { return (double)(PriorReads + Reads) / (cycle.Value + 1); } }

        public TagCycleEMA SetPriorReads(TagCycleEMA prior)
        {
            PriorReads = prior.PriorReads + prior.Reads;
            return this;
        }

        public bool HasEMA { get { return ema != null; } }

        public EMA EMA
        {
            get { return ema; }
            set { ema = value; }
        }

        public TagCycleEMA SetPriorEma(TagCycleEMA prior)
        {
            EMA = new EMA(prior.EMA.Alpha, Reads, prior.EMA.Value);
            return this;
        }

        /// <summary>
        /// Forgets the EMA and the prior reads so they are worked out again; cycle 0 has no
        /// earlier cycles, so its prior reads stay 0.
        /// </summary>
        public void ClearStats()
        {
            ema = null;
            priorReads = (cycle.Value == 0) ? 0 : (int?)null;
        }
    }
}
