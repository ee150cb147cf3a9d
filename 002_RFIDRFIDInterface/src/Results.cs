using System;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using System.Collections.Specialized;
using System.Net.NetworkInformation;


namespace RFID.RFIDInterface
{
  /// <summary>
  /// Description of Singulation
  /// </summary>
  [Guid("DB1EA203-DC78-45fa-B098-DC2BBDD0F444")]
  public class InventoryCycle : DatabaseRowTemplate
  {
    /// <summary>
    /// This constructor is only present because it is required for
    /// classes that are used for DBDataTable objects.
    /// </summary>
    public InventoryCycle()
    {
    }

    /// <summary>
    /// Packet sequence value
    /// </summary>
    [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false)]
    public int packetSequence;

    /// <summary>
    /// Packet sequence value
    /// </summary>
    public int PacketSequence { get { return packetSequence; } }

    /// <summary>
    /// Reader Id
    /// </summary>
    [DBFieldInfo(1, AllowDuplicate = true, AllowNull = false)]
    public int? readerID;

    /// <summary>
    /// Reader Id
    /// </summary>
    public int? ReaderID { get { return readerID; } }

    /// <summary>
    /// Time of Packet
    /// </summary>
    [DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
    public DateTime packetTime;

    /// <summary>
    /// Time of Packet
    /// </summary>
    public DateTime PacketTime { get { return packetTime; } }

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
    public int commandSequence;

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    public int CommandSequence { get { return commandSequence; } }

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    [DBFieldInfo(4, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
    public int cycleSequence;

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    public int CycleSequence { get { return cycleSequence; } }

    /// <summary>
    /// The CycleStartTime value
    /// </summary>
    [DBFieldInfo(5, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
    public long? cycleStartTime = null;

    /// <summary>
    /// The CycleStartTime value
    /// </summary>
    public long? CycleStartTime { get { return cycleStartTime; } }

    /// <summary>
    /// The CycleEndTime value
    /// </summary>
    [DBFieldInfo(6, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
    public long? cycleEndTime = null;

    /// <summary>
    /// The CycleEndTime value
    /// </summary>
    public long? CycleEndTime { get { return cycleEndTime; } }

    /// <summary>
    /// The UniqueTagCount value
    /// </summary>
    [DBFieldInfo(7, AllowDuplicate = true, AllowNull = true)]
    public int? uniqueTagCount = null;

    /// <summary>
    /// The UniqueTagCount value
    /// </summary>
    public int? UniqueTagCount { get { return uniqueTagCount; } }

    /// <summary>
    /// The Inv_cyc_begTime value
    /// </summary>
    [DBFieldInfo(8, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? inv_cyc_begTime = null;

    /// <summary>
    /// The Inv_cyc_begTime value
    /// </summary>
    public uint? Inv_cyc_begTime { get { return inv_cyc_begTime; } }

    /// <summary>
    /// The Inv_cyc_endTime value
    /// </summary>
    [DBFieldInfo(9, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? inv_cyc_endTime = null;

    /// <summary>
    /// The Inv_cyc_endTime value
    /// </summary>
    public uint? Inv_cyc_endTime { get { return inv_cyc_endTime; } }

    /// <summary>
    /// The StartingTagCount value
    /// </summary>
    [DBFieldInfo(10, AllowDuplicate = true, AllowNull = false)]
    public int startingTagCount = -1;

    /// <summary>
    /// Current number of tags remaining to be read in the cycle (starting)
    /// </summary>
    public int? StartingTagCount { get { return (startingTagCount != -1 ? startingTagCount : (int?)null); } }

    /// <summary>
    /// The EndingTagCount value
    /// </summary>
    [DBFieldInfo(11, AllowDuplicate = true, AllowNull = false)]
    public int endingTagCount = -1;

    /// <summary>
    /// Current number of tags remaining to be read in the cycle (ending)
    /// </summary>
    public int? EndingTagCount { get { return (endingTagCount != -1 ? endingTagCount : (int?)null); } }

    /// <summary>
    /// The starting round count
    /// </summary>
    [DBFieldInfo(12, AllowDuplicate = true, AllowNull = false)]
    public int startingRoundCount = -1;

    /// <summary>
    /// This value is read from the reader or obtained from the data that has been read
    /// </summary>
    public int? StartingRoundCount { get { return (startingRoundCount != -1 ? startingRoundCount : (int?)null); } }

    /// <summary>
    /// The ending round count
    /// </summary>
    [DBFieldInfo(13, AllowDuplicate = true, AllowNull = false)]
    public int endingRoundCount = -1;

    /// <summary>
    /// This value is read from the reader or obtained from the data that has been read
    /// </summary>
    public int? EndingRoundCount { get { return (endingRoundCount != -1 ? endingRoundCount : (int?)null); } }

    /// <summary>
    /// The id of the antenna used for this cycle. Null indicates that antennas were 
    /// cycling in this cycle
    /// </summary>
    [DBFieldInfo(14, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? antennaNumber = null;

    /// <summary>
    /// The id of the antenna used for this cycle. Null indicates that antennas were cycling in 
    /// this cycle
    /// </summary>
    public uint? AntennaNumber { get { return antennaNumber; } }

    /// <summary>
    /// Total number of Query commands sent
    /// </summary>
    [DBFieldInfo(15, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? querys = null;

    /// <summary>
    /// Total number of Query commands sent
    /// </summary>
    public uint? Querys { get { return querys; } }

    /// <summary>
    /// Total number of RN16 responses received by the reader
    /// </summary>
    [DBFieldInfo(16, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? rn16rcv = null;

    /// <summary>
    /// Total number of RN16 responses received by the reader
    /// </summary>
    public uint? Rn16rcv { get { return rn16rcv; } }

    /// <summary>
    /// Total number of RN16 timeout errors encountered
    /// </summary>
    [DBFieldInfo(17, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? rn16Timeouts = null;

    /// <summary>
    /// Total number of RN16 timeout errors encountered
    /// </summary>
    public uint? Rn16Timeouts { get { return rn16Timeouts; } }

    /// <summary>
    /// Total number of EPC timeout errors
    /// </summary>
    [DBFieldInfo(18, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? epcTimeouts = null;

    /// <summary>
    /// Total number of EPC timeout errors
    /// </summary>
    public uint? EpcTimeouts { get { return epcTimeouts; } }

    /// <summary>
    /// Total number of Good tag reads
    /// </summary>
    [DBFieldInfo(19, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? goodReads = null;

    /// <summary>
    /// Total number of Good tag reads
    /// </summary>
    public uint? GoodReads { get { return goodReads; } }

    /// <summary>
    /// Total number of Tag reads with invalid CRCs
    /// </summary>
    [DBFieldInfo(20, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? crcFailures = null;

    /// <summary>
    /// The CrcFailures value
    /// </summary>
    public uint? CrcFailures { get { return crcFailures; } }

    /// <summary>
    /// The difference between Inv_cyc_endTime and Inv_cyc_begTime
    /// </summary>
    public uint? inv_cyc_delta
    {
      // Null unless both cycle times were recorded.
      get
      {
        // Unsigned subtraction in the default unchecked context wraps instead of going negative.
        // If the reader's counter rolled over between the two readings, the result is still the
        // forward distance. For example, a begin of 4294967290 and an end of 5 give 11.
        return ((Inv_cyc_endTime != null && Inv_cyc_begTime != null) ? (Inv_cyc_endTime - Inv_cyc_begTime) : null);
      }
    }

    /// <summary>
    /// The number of tags that were read in this cycle
    /// </summary>
    public int? TagCount
    {
      // Null unless both tag counters were recorded.
      get
      {
        // The counts are taken through the properties, so the -1 sentinel of either field yields
        // null instead of a false difference. For example, a starting count of 10 and an ending
        // count of 25 give 15. If the ending count is below the starting count, the result is
        // negative.
        return (StartingTagCount != null && EndingTagCount != null ? (EndingTagCount - StartingTagCount) : null);
      }
    }

    /// <summary>
    /// The number of rounds that ran during this cycle
    /// </summary>
    public int? InventoryRoundCount
    {
      // Null unless both round counters were recorded.
      get
      {
        // The -1 sentinel in either round counter makes this null. For example, round counts of
        // 100 and 112 mean 12 rounds ran in the cycle.
        return (StartingRoundCount != null && EndingRoundCount != null ? (EndingRoundCount - StartingRoundCount) : null);
      }
    }

    /// <summary>
    /// The difference between CycleEndTime and CycleStartTime
    /// </summary>
    public long? ElapsedTime
    {
      // Null unless both cycle times were recorded.
      get
      {
        // Both times are nullable longs, so a missing start or end gives null. The difference is
        // in whatever units the reader supplied for CycleStartTime and CycleEndTime.
        return (CycleStartTime != null && CycleEndTime != null ? (CycleEndTime - CycleStartTime) : null);
      }
    }

    /// <summary>
    /// The TagCount divided by the elapsed time (in thousands) for the cycle
    /// </summary>
    public double? SingulationRate
    {
      // The rate is guarded on both sides. A zero or negative tag count, or a zero or negative
      // elapsed time, gives null rather than 0, infinity or a negative rate. This also covers an
      // ending count below the starting count and end times earlier than start times.
      get
      {
        // Elapsed time is divided by 1000 before it is used, so the rate is tags per thousand
        // elapsed units. For example, 15 tags over an ElapsedTime of 3000 gives 15 / 3.0 = 5.0.
        // The arithmetic is done in float and then widened to double, so the result carries float
        // precision.
        return ((TagCount != null && TagCount > 0 && ElapsedTime != null && ElapsedTime > 0 ?
          (float)TagCount / (ElapsedTime / 1000F) : (float?)null));
      }
    }

    /// <summary>
    /// The UniqueTagCount divided by the elapsed time (in thousands) for the cycle
    /// </summary>
    public double? UniqueSingulationRate
    {
      // Rate of distinct tags for the cycle, using the same scaling as SingulationRate.
      get
      {
        // The unique count for a cycle is a nullable field that starts as null, not a -1 sentinel.
        // The guards still reject zero and negative values before dividing by thousands of elapsed
        // units.
        return ((UniqueTagCount != null && ElapsedTime != null &&
          UniqueTagCount > 0 && ElapsedTime > 0 ? (float)UniqueTagCount / (ElapsedTime / 1000F) : (float?)null));
      }
    }
  }

  /// <summary>
  /// This is a definition of an inventory round
  /// </summary>
  [Guid("AA63F8B0-2C20-4502-B5A2-75EB04E96B1E")]
  public class InventoryRound : DatabaseRowTemplate
  {
    /// <summary>
    /// This constructor is only present because it is required for
    /// classes that are used for DBDataTable objects.
    /// </summary>
    public InventoryRound()
    {
    }

    /// <summary>
    /// Packet sequence value
    /// </summary>
    [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false)]
    public int packetSequence;

    /// <summary>
    /// Packet sequence value
    /// </summary>
    public int PacketSequence { get { return packetSequence; } }

    /// <summary>
    /// Reader Id
    /// </summary>
    [DBFieldInfo(1, AllowDuplicate = true, AllowNull = false)]
    public int? readerID;

    /// <summary>
    /// Reader Id
    /// </summary>
    public int? ReaderID { get { return readerID; } }

    /// <summary>
    /// Time of Packet
    /// </summary>
    [DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
    public DateTime packetTime;

    /// <summary>
    /// Time of Packet
    /// </summary>
    public DateTime PacketTime { get { return packetTime; } }

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
    public int commandSequence;

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    public int CommandSequence { get { return commandSequence; } }

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    [DBFieldInfo(4, AllowDuplicate = true, AllowNull = false)]
    public int cycleSequence;

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    public int CycleSequence { get { return cycleSequence; } }

    /// <summary>
    /// The AntennaSequence value
    /// </summary>
    [DBFieldInfo(5, AllowDuplicate = true, AllowNull = false)]
    public int antennaSequence;

    /// <summary>
    /// The AntennaSequence value
    /// </summary>
    public int AntennaSequence { get { return antennaSequence; } }

    /// <summary>
    /// The RoundSequence value
    /// </summary>
    [DBFieldInfo(6, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
    public int roundSequence;

    /// <summary>
    /// The RoundSequence value
    /// </summary>
    public int RoundSequence { get { return roundSequence; } }

    /// <summary>
    /// The RoundStartTime value
    /// </summary>
    [DBFieldInfo(7, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
    public long roundStartTime = -1L;

    /// <summary>
    /// The RoundStartTime value
    /// </summary>
    public long? RoundStartTime { get { return (roundStartTime != -1 ? roundStartTime : (long?)null); } }

    /// <summary>
    /// The RoundEndTime value
    /// </summary>
    [DBFieldInfo(8, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
    public long roundEndTime = -1L;

    /// <summary>
    /// The RoundEndTime value
    /// </summary>
    public long? RoundEndTime { get { return (roundEndTime != -1 ? roundEndTime : (long?)null); } }

    /// <summary>
    /// The StartingTagCount value
    /// </summary>
    [DBFieldInfo(9, AllowDuplicate = true, AllowNull = false)]
    public int startingTagCount = -1;

    /// <summary>
    /// The StartingTagCount value
    /// </summary>
    public int? StartingTagCount { get { return (startingTagCount != -1 ? startingTagCount : (int?)null); } }

    /// <summary>
    /// The EndingTagCount value
    /// </summary>
    [DBFieldInfo(10, AllowDuplicate = true, AllowNull = false)]
    public int endingTagCount = -1;

    /// <summary>
    /// The EndingTagCount value
    /// </summary>
    public int? EndingTagCount { get { return (endingTagCount != -1 ? endingTagCount : (int?)null); } }

    /// <summary>
    /// The UniqueTagCount value
    /// </summary>
    [DBFieldInfo(11, AllowDuplicate = true, AllowNull = true)]
    public int uniqueTagCount = -1;

    /// <summary>
    /// The UniqueTagCount value
    /// </summary>
    public int? UniqueTagCount { get { return (uniqueTagCount != -1 ? uniqueTagCount : (int?)null); } }

    /// <summary>
    /// The Inv_rnd_begTime value
    /// </summary>
    [DBFieldInfo(12, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint inv_rnd_begTime = 0;

    /// <summary>
    /// The Inv_rnd_begTime value
    /// </summary>
    public uint? Inv_rnd_begTime { get { return (inv_rnd_begTime != 0 ? inv_rnd_begTime : (uint?)null); } }

    /// <summary>
    /// The Inv_rnd_endTime value
    /// </summary>
    [DBFieldInfo(13, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint inv_rnd_endTime = 0;

    /// <summary>
    /// The Inv_rnd_endTime value
    /// </summary>
    public uint? Inv_rnd_endTime { get { return (inv_rnd_endTime != 0 ? inv_rnd_endTime : (uint?)null); } }

    /// <summary>
    /// The SingulationParameters value
    /// </summary>
    [DBFieldInfo(14, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? singulationParameters = null;

    /// <summary>
    /// The SingulationParameters value
    /// </summary>
    public uint? SingulationParameters { get { return singulationParameters; } }

    /// <summary>
    /// The SingulationParametersString value
    /// </summary>
    public string SingulationParametersString { get { return (singulationParameters == null ? null : string.Format("0x{0:x}", singulationParameters)); } }

    /// <summary>
    /// Total number of Query commands sent
    /// </summary>
    [DBFieldInfo(15, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? querys = null;

    /// <summary>
    /// Total number of Query commands sent
    /// </summary>
    public uint? Querys { get { return querys; } }

    /// <summary>
    /// Total number of RN16 responses received by the reader
    /// </summary>
    [DBFieldInfo(16, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? rn16rcv = null;

    /// <summary>
    /// Total number of RN16 responses received by the reader
    /// </summary>
    public uint? Rn16rcv { get { return rn16rcv; } }

    /// <summary>
    /// Total number of RN16 timeout errors encountered
    /// </summary>
    [DBFieldInfo(17, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? rn16Timeouts = null;

    /// <summary>
    /// Total number of RN16 timeout errors encountered
    /// </summary>
    public uint? Rn16Timeouts { get { return rn16Timeouts; } }

    /// <summary>
    /// Total number of EPC timeout errors
    /// </summary>
    [DBFieldInfo(18, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? epcTimeouts = null;

    /// <summary>
    /// Total number of EPC timeout errors
    /// </summary>
    public uint? EpcTimeouts { get { return epcTimeouts; } }

    /// <summary>
    /// Total number of Good tag reads
    /// </summary>
    [DBFieldInfo(19, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? goodReads = null;

    /// <summary>
    /// Total number of Good tag reads
    /// </summary>
    public uint? GoodReads { get { return goodReads; } }

    /// <summary>
    /// Total number of Tag reads with invalid CRCs
    /// </summary>
    [DBFieldInfo(20, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? crcFailures = null;

    /// <summary>
    /// The CrcFailures value
    /// </summary>
    public uint? CrcFailures { get { return crcFailures; } }

    /// <summary>
    /// The antenna number
    /// </summary>
    [DBFieldInfo(21, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? antennaNumber = null;

    /// <summary>
    /// The AntennaNumber value
    /// </summary>
    public uint? AntennaNumber { get { return antennaNumber; } }

    /// <summary>
    /// The Inventoried Flag used for the the inventory round
    /// </summary>
    public string InventoriedFlag
    {
      // The flag section is turned into its display name by PacketBase.InventoriedFlagName.
      get
      {
        // Rounds without singulation parameters report null for each decoded field instead of
        // decoding zero bits.
        if (SingulationParameters == null) return null;
        // SingulationParameters is a uint, but BitVector32 takes an int. The unchecked cast keeps
        // all 32 bits, so a value above int.MaxValue becomes a negative int whose bits are
        // unchanged, and the sections read the same fields.
        BitVector32 bv = new BitVector32((int)SingulationParameters);
        // The section layout comes from PacketData.PacketBase. Changing how that layout is defined
        // changes what every decoded property here reports.
        return (PacketData.PacketBase.InventoriedFlagName(bv[PacketData.PacketBase.InventoriedFlag]));
      }
    }

    /// <summary>
    /// The Q value used for the inventory round
    /// </summary>
    public string CurrentQValue
    {
      // Decoded from the same stored singulation parameters as the other round fields.
      get
      {
        // No parameters means no Q value to report.
        if (SingulationParameters == null) return null;
        // Each decoded property builds its own BitVector32 from the stored value, so reading one
        // field never depends on another having been read first.
        BitVector32 bv = new BitVector32((int)SingulationParameters);
        // The Q value is returned as the decimal text of the raw section value.
        return (bv[PacketData.PacketBase.CurrentQValue].ToString());
      }
    }

    /// <summary>
    /// The current slot used for the inventory round
    /// </summary>
    public string CurrentSlot
    {
      // Decoded from the stored singulation parameters.
      get
      {
        // No parameters means no slot to report.
        if (SingulationParameters == null) return null;
        // The vector is built from the unchecked int cast of the uint value.
        BitVector32 bv = new BitVector32((int)SingulationParameters);
        // The slot is not read from a single section here. PacketBase.GetCurrentSlot works on the
        // whole vector.
        return (PacketData.PacketBase.GetCurrentSlot(bv).ToString());
      }
    }

    /// <summary>
    /// The number of retries used for the inventory round
    /// </summary>
    public string CurrentRetry
    {
      // Decoded from the stored singulation parameters.
      get
      {
        // No parameters means no retry count to report.
        if (SingulationParameters == null) return null;
        // The bits are kept unchanged by the int cast.
        BitVector32 bv = new BitVector32((int)SingulationParameters);
        // The retry count is the raw section value as decimal text.
        return (bv[PacketData.PacketBase.RetryCount].ToString());
      }
    }

    /// <summary>
    /// The original difference between Inv_rnd_endTime and Inv_rnd_begTime
    /// </summary>
    public uint? Rnd_delta
    {
      // Null when either round time is still at its unset value of 0.
      get
      {
        // The Inv_rnd times treat 0 as unset, so a genuine reading of 0 makes this delta null.
        // When both are set, an end below the begin wraps as unsigned subtraction, for example
        // begin 4294967290 and end 5 give 11.
        return ((Inv_rnd_endTime != null && Inv_rnd_begTime != null) ? (Inv_rnd_endTime - Inv_rnd_begTime) : null);
      }
    }

    /// <summary>
    /// The number of tags that were read in this round
    /// </summary>
    public int? TagCount
    {
      // Null when either round tag counter is still -1.
      get
      {
        // The -1 sentinel in either count makes this null. For example, a starting count of 3 and
        // an ending count of 7 give 4 tags for the round.
        return (StartingTagCount != null && EndingTagCount != null ? (EndingTagCount - StartingTagCount) : null);
      }
    }

    /// <summary>
    /// The difference between RoundEndTime and RoundStartTime
    /// </summary>
    public long? ElapsedTime
    {
      // Null when either round time is still -1.
      get
      {
        // The round times use -1 as their unset marker. The properties turn that into null, so an
        // unset start or end makes the elapsed time null rather than off by one.
        return (RoundStartTime != null && RoundEndTime != null ? (RoundEndTime - RoundStartTime) : null);
      }
    }

    /// <summary>
    /// The TagCount divided by the elapsed time (in thousands) for the round
    /// </summary>
    public double? SingulationRate
    {
      // Same guards as the cycle rate. Null is returned unless both the tag count and the elapsed
      // time are known and strictly positive, so the division below never sees a zero divisor.
      get
      {
        // Tags per thousand elapsed units, computed in float. For example, 8 tags over an
        // ElapsedTime of 2000 gives 8 / 2.0 = 4.0.
        return ((TagCount != null && TagCount > 0 && ElapsedTime != null && ElapsedTime > 0 ?
          (float)TagCount / (ElapsedTime / 1000F) : (float?)null));
      }
    }

    /// <summary>
    /// The UniqueTagCount divided by the elapsed time (in thousands) for the round
    /// </summary>
    public double? UniqueSingulationRate
    {
      // Rate of distinct tags for the round, using the same scaling as SingulationRate.
      get
      {
        // Unlike the cycle, the round's unique count uses -1 as its unset value, and the property
        // maps that to null. Only positive counts over a positive elapsed time produce a rate, for
        // example 6 unique tags over 1500 give 4.0.
        return ((UniqueTagCount != null && ElapsedTime != null &&
          UniqueTagCount > 0 && ElapsedTime > 0 ? (float)UniqueTagCount / (ElapsedTime / 1000F) : (float?)null));
      }
    }
  }

  /// <summary>
  /// This is a defintion of a TagInSight packet
  /// </summary>
  [Guid("6B5D9EDD-79AD-4f21-8B8A-8DAC6EE4019F")]
  public class TagRead : DatabaseRowTemplate
  {
    /// <summary>
    /// This constructor is only present because it is required for
    /// classes that are used for DBDataTable objects.
    /// </summary>
    public TagRead()
    {
    }

    /// <summary>
    /// Packet sequence value
    /// </summary>
    [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false)]
    public int packetSequence;

    /// <summary>
    /// Packet sequence value
    /// </summary>
    public int PacketSequence { get { return packetSequence; } }

    /// <summary>
    /// Reader Id
    /// </summary>
    [DBFieldInfo(1, AllowDuplicate = true, AllowNull = true)]
    public int? readerID;

    /// <summary>
    /// Reader Id
    /// </summary>
    public int? ReaderID { get { return readerID; } }

    /// <summary>
    /// Time of Packet
    /// </summary>
    [DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
    public DateTime packetTime;

    /// <summary>
    /// Time of Packet
    /// </summary>
    public DateTime PacketTime { get { return packetTime; } }

    /// <summary>
    /// The ReadTime value
    /// </summary>
    [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
    public long readTime;

    /// <summary>
    /// The ReadTime value
    /// </summary>
    public long ReadTime { get { return readTime; } }

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    [DBFieldInfo(4, AllowDuplicate = true, AllowNull = false)]
    public int commandSequence;

    /// <summary>
    /// The CommandSequence value
    /// </summary>
    public int CommandSequence { get { return commandSequence; } }

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    [DBFieldInfo(5, AllowDuplicate = true, AllowNull = false)]
    public int cycleSequence;

    /// <summary>
    /// The CycleSequence value
    /// </summary>
    public int CycleSequence { get { return cycleSequence; } }

    /// <summary>
    /// The AntennaSequence value
    /// </summary>
    [DBFieldInfo(6, AllowDuplicate = true, AllowNull = false)]
    public int antennaSequence;

    /// <summary>
    /// The AntennaSequence value
    /// </summary>
    public int AntennaSequence { get { return antennaSequence; } }

    /// <summary>
    /// The RoundSequence value
    /// </summary>
    [DBFieldInfo(7, AllowDuplicate = true, AllowNull = false)]
    public int roundSequence;

    /// <summary>
    /// The RoundSequence value
    /// </summary>
    public int RoundSequence { get { return roundSequence; } }

    /// <summary>
    /// The ReadSequence value
    /// </summary>
    [DBFieldInfo(8, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
    public int readSequence;

    /// <summary>
    /// The ReadSequence value
    /// </summary>
    public int ReadSequence { get { return readSequence; } }

    /// <summary>
    /// The CrcResult value
    /// </summary>
    [DBFieldInfo(9, AllowDuplicate = true, AllowNull = false)]
    public string crcResult;

    /// <summary>
    /// The CrcResult value
    /// </summary>
    public string CrcResult { get { return crcResult; } }

    /// <summary>
    /// The tagId value
    /// </summary>
    [DBFieldInfo(10, AllowDuplicate = true, AllowNull = false)]
    public string tagId;

    /// <summary>
    /// The TagId value
    /// </summary>
    public string TagId { get { return tagId; } }

    /// <summary>
    /// The ResultType value
    /// </summary>
    [DBFieldInfo(11, AllowDuplicate = true, AllowNull = false)]
    public string resultType;

    /// <summary>
    /// The ResultType value
    /// </summary>
    public string ResultType { get { return resultType; } }

    /// <summary>
    /// The AccessType value
    /// </summary>
    [DBFieldInfo(12, AllowDuplicate = true, AllowNull = false)]
    public string accessType;

    /// <summary>
    /// The AccessType value
    /// </summary>
    public string AccessType { get { return accessType; } }

    /// <summary>
    /// The Parameter value
    /// </summary>
    [DBFieldInfo(13, AllowDuplicate = true, AllowNull = false)]
    public string parameter;

    /// <summary>
    /// The Parameter value
    /// </summary>
    public string Parameter { get { return parameter; } }

    /// <summary>
    /// The TagData value
    /// </summary>
    [DBFieldInfo(14, AllowDuplicate = true, AllowNull = false)]
    public string tagData;

    /// <summary>
    /// The TagData value
    /// </summary>
    public string TagData { get { return tagData; } }

    /// <summary>
    /// The InventoryTime value
    /// </summary>
    [DBFieldInfo(15, AllowDuplicate = true, AllowNull = false)]
    public uint inventoryTime;

    /// <summary>
    /// The InventoryTime value
    /// </summary>
    public uint InventoryTime { get { return inventoryTime; } }

    /// <summary>
    /// The NB_RSSI value
    /// </summary>
    [DBFieldInfo(16, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? nb_rssi;

    /// <summary>
    /// The NB_RSSI value
    /// </summary>
    public uint? NB_RSSI { get { return nb_rssi; } }

    /// <summary>
    /// The WB_RSSI value
    /// </summary>
    [DBFieldInfo(17, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? wb_rssi;

    /// <summary>
    /// The WB_RSSI value
    /// </summary>
    public uint? WB_RSSI { get { return wb_rssi; } }

    /// <summary>
    /// The ANA_CTRL value
    /// </summary>
    [DBFieldInfo(18, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? ana_ctrl1;

    /// <summary>
    /// The ANA_CTRL value
    /// </summary>
    public uint? ANA_CTRL { get { return ana_ctrl1; } }

    /// <summary>
    /// The RSSI value
    /// </summary>
    [DBFieldInfo(19, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? rssi;

    /// <summary>
    /// The RSSI value
    /// </summary>
    public uint? RSSI { get { return rssi; } }

    /// <summary>
    /// The Protocol Parameters value
    /// </summary>
    [DBFieldInfo(20, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? protocolParameters;

    /// <summary>
    /// The ProtocolParameters value
    /// </summary>
    public uint? ProtocolParameters { get { return protocolParameters; } }

    /// <summary>
    /// The antenna number
    /// </summary>
    [DBFieldInfo(21, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
    public uint? antennaNumber = null;

    /// <summary>
    /// The AntennaNumber value
    /// </summary>
    public uint? AntennaNumber { get { return antennaNumber; } }
  }
}
