using System;
using System.Collections.Specialized;

namespace RFID.RFIDInterface.PacketData
{
    /// <summary>
    /// Layout of an inventory round's 32-bit singulation parameters.
    /// </summary>
    public static class PacketBase
    {
        /// <summary>
        /// Bits 0-3: the Gen2 Q value.
        /// </summary>
        public static readonly BitVector32.Section CurrentQValue = BitVector32.CreateSection(15);

        /// <summary>
        /// Bit 4: the inventoried flag, 0 for A and 1 for B.
        /// </summary>
        public static readonly BitVector32.Section InventoriedFlag = BitVector32.CreateSection(1, CurrentQValue);

        /// <summary>
        /// Bits 5-20: the current slot. A section holds 15 bits at most, so the 16 bits are kept
        /// as two bytes, low byte first, and joined by GetCurrentSlot.
        /// </summary>
        private static readonly BitVector32.Section CurrentSlotLow = BitVector32.CreateSection(255, InventoriedFlag);
        private static readonly BitVector32.Section CurrentSlotHigh = BitVector32.CreateSection(255, CurrentSlotLow);

        /// <summary>
        /// Bits 21-28: the retry count.
        /// </summary>
        public static readonly BitVector32.Section RetryCount = BitVector32.CreateSection(255, CurrentSlotHigh);

        public static string InventoriedFlagName(int flag)
        {
            return flag == 0 ? "A" : "B";
        }

        public static int GetCurrentSlot(BitVector32 singulationParameters)
        {
            return singulationParameters[CurrentSlotLow] | (singulationParameters[CurrentSlotHigh] << 8);
        }
    }
}
