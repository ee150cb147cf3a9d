using System;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// An inventory cycle number. It converts to int for arithmetic and comparison, but not back
    /// from int, so CycleList's int indexer stays apart from its ReadCycle indexer.
    /// </summary>
    public struct ReadCycle
    {
        /// <summary>
        /// Marks a cycle that is not known.
        /// </summary>
        public static readonly ReadCycle Missing = new ReadCycle(-1);

        private int value;

        public ReadCycle(int value)
        {
            this.value = value;
        }

        public int Value { get { return value; } }

        public static implicit operator int(ReadCycle cycle)
        {
            return cycle.value;
        }

        public static ReadCycle operator -(ReadCycle cycle, int count)
        {
            return new ReadCycle(cycle.value - count);
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
