/*
 * Defines three database row types that describe one reader command, the antenna cycles inside it
 * and the per-antenna packets inside each cycle. Each class derives from DatabaseRowTemplate and
 * marks its public fields with DBFieldInfo, numbering them from 0 and flagging exactly one field
 * as PrimaryKey and one as Timestamp. The rows are linked by value, not by reference: a cycle
 * carries its commandSequence, and an antenna packet carries both commandSequence and
 * cycleSequence. The read-only properties expose the fields, and some of them derive counts,
 * durations and rates from pairs of stored values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;


using System.Runtime.InteropServices;


namespace RFID.RFIDInterface
{
	/// <summary>
	/// The fixed GUID gives this class a stable COM identity. Each row holds one command, keyed by
	/// commandSequence, and aggregates its totals and timing, with most end-of-command values left
	/// null until they are known.
	/// </summary>
	[GuidAttribute("F427185A-4916-47f6-90BD-6C1638E197E9")]
    public class ReaderCommand : DatabaseRowTemplate
    {
		/// <summary>
		/// Marked as not allowing duplicates, yet the primary key of this row is commandSequence
		/// further down, not this field.
		/// </summary>
		[DBFieldInfo(0, AllowDuplicate=false, AllowNull=false)]
		public int						packetSequence;						// (int)	Id of command packet

        [DBFieldInfo(1, AllowDuplicate = true, AllowNull = false)]
        public int? readerID;

        /// <summary>
        /// This is the only field in the class flagged as Timestamp.
        /// </summary>
        [DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
        public DateTime packetTime;

        /// <summary>
        /// The primary key; ReaderAntennaCycle and AntennaPacket rows refer back to a command
        /// through this same value in their own commandSequence field.
        /// </summary>
        [DBFieldInfo(3, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
        public int commandSequence;

        [DBFieldInfo(4, AllowDuplicate = true, AllowNull = false)]
        public long commandStartTime;

        /// <summary>
        /// The nullable fields start as null so that a row written before the command finishes
        /// still carries no end time, counts or rate.
        /// </summary>
        [DBFieldInfo(5, AllowDuplicate=true, AllowNull=true)]
        public long? commandEndTime = null;

        [DBFieldInfo(6, AllowDuplicate = true, AllowNull = true)]
        public int? tagCount = null;

        [DBFieldInfo(7, AllowDuplicate = true, AllowNull = true)]
        public int? uniqueTagCount = null;

        [DBFieldInfo(8, AllowDuplicate=true, AllowNull=true)]
        public long? elapsedTime = null;

        /// <summary>
        /// cmd_begTime is always set and may not repeat, while its end and delta partners stay
        /// nullable.
        /// </summary>
        [DBFieldInfo(9, AllowDuplicate = false, AllowNull = false)]
        public uint cmd_begTime;

        [DBFieldInfo(10, AllowDuplicate = true, AllowNull = true)]
        public uint? cmd_endTime = null;

        [DBFieldInfo(11, AllowDuplicate = true, AllowNull = true)]
        public uint? cmd_delta = null;

        [DBFieldInfo(12, AllowDuplicate = true, AllowNull = false)]
        public string commandType;

        [DBFieldInfo(13, AllowDuplicate = true, AllowNull = false)]
        public string commandResult;

        [DBFieldInfo(14, AllowDuplicate = true, AllowNull=true)]
        public string continuousModeFlag;

        /// <summary>
        /// Stored as given, unlike UniqueSingulationRate below, which this class computes from
        /// other fields.
        /// </summary>
        [DBFieldInfo(15, AllowDuplicate = true, AllowNull = true)]
        public double? singulationRate = null;

        [DBFieldInfo(16, AllowDuplicate = true, AllowNull = false)]
        public int startingTagCount;
        
        /// <summary>
        /// All properties are read-only views; values are assigned through the public fields.
        /// </summary>
        public int			PacketSequence			{ get { return packetSequence; } }

        public int? ReaderID
        {
            get { return readerID; }
        }
        
        public DateTime	PacketTime	{ get { return packetTime; } }

        public int CommandSequence
        {
            get { return commandSequence; }
        }

        public long CommandStartTime
        {
            get { return commandStartTime; }
        }

        public long? CommandEndTime
        {
            get { return commandEndTime; }
        }

        public int? TagCount
        {
            get { return tagCount; }
        }

        public int? UniqueTagCount
        {
            get { return uniqueTagCount; }
        }

        public long? ElapsedTime
        {
            get { return elapsedTime; }
        }

        public uint Cmd_begTime
        {
            get { return cmd_begTime; }
        }

        public uint? Cmd_endTime
        {
            get { return cmd_endTime; }
        }

        public uint? Cmd_delta
        {
            get { return cmd_delta; }
        }

        public string CommandType
        {
            get { return commandType; }
        }

        public string CommandResult
        {
            get { return commandResult; }
        }

        public string ContinuousModeFlag
        {
            get { return continuousModeFlag; }
        }

        public double? SingulationRate
        {
            get
            {
                return singulationRate;
            }
        }

        /// <summary>
        /// Returns unique tags per 1000 units of ElapsedTime, or null unless both inputs exist and
        /// are positive. For example, 50 unique tags with an ElapsedTime of 2000 gives 50 / 2.0 =
        /// 25.
        /// </summary>
        public double? UniqueSingulationRate
        {
            get
            {
                // The positivity checks keep out division by zero and negative rates, so zero tags
                // also yields null rather than 0.
                if (UniqueTagCount.HasValue && ElapsedTime.HasValue && UniqueTagCount > 0 && ElapsedTime > 0)
                {
                    // Dividing by 1000f makes the whole expression a lifted float? calculation, so
                    // the result is a nullable float.
                    float? rate = UniqueTagCount / (ElapsedTime / 1000f);

                    if (rate == null)
                        return null;

                    // The explicit cast unwraps the float? before widening it to double, so the
                    // rate carries float precision.
                    return (double)(float)rate;
                }

                return null;
            }
        }
    }

    /// <summary>
    /// The fixed GUID gives this class a stable COM identity. Each row holds one antenna cycle
    /// keyed by cycleSequence and records starting and ending counters, from which the properties
    /// derive per-cycle counts, duration and rates.
    /// </summary>
    [GuidAttribute("20A2D8F5-7BCE-4869-95A8-FA586B8D6AC3")]
    public class ReaderAntennaCycle : DatabaseRowTemplate
    {
        [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false)]
        public int packetSequence;                                                  // (int)	Id of command packet

        [DBFieldInfo(1, AllowDuplicate = true, AllowNull = false)]
        public int? readerID;

        [DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
        public DateTime packetTime;

        /// <summary>
        /// Duplicates are allowed here, so many cycle rows can share the commandSequence of one
        /// command.
        /// </summary>
        [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
        public int commandSequence;

        [DBFieldInfo(4, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
        public int cycleSequence;

        /// <summary>
        /// The nullable time fields name their database type explicitly through DBType.
        /// </summary>
        [DBFieldInfo(5, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
        public long? cycleStartTime = null;

        [DBFieldInfo(6, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
        public long? cycleEndTime = null;

        [DBFieldInfo(7, AllowDuplicate = true, AllowNull = true)]
        public int? uniqueTagCount = null;

        [DBFieldInfo(8, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? cyc_begTime = null;

        [DBFieldInfo(9, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? cyc_endTime = null;

        // The "starting" and "ending" counters start at -1 so we can tell if they have not yet been initialized.
        [DBFieldInfo(10, AllowDuplicate = true, AllowNull = false)]
        public int startingTagCount = -1;

        /// <summary>
        /// Like the starting counters, every ending counter uses -1 to mean "not yet set", and the
        /// matching property returns null for it.
        /// </summary>
        [DBFieldInfo(11, AllowDuplicate = true, AllowNull = false)]
        public int endingTagCount = -1;

        [DBFieldInfo(12, AllowDuplicate = true, AllowNull = false)]
        public int startingInventoryCycleCount = -1;

        [DBFieldInfo(13, AllowDuplicate = true, AllowNull = false)]
        public int endingInventoryCycleCount = -1;

        [DBFieldInfo(14, AllowDuplicate = true, AllowNull = false)]
        public int startingRoundCount = -1;

        [DBFieldInfo(15, AllowDuplicate = true, AllowNull = false)]
        public int endingRoundCount = -1;

        [DBFieldInfo(16, AllowDuplicate = true, AllowNull = false)]
        public int startingAntennaCount = -1;

        [DBFieldInfo(17, AllowDuplicate = true, AllowNull = false)]
        public int endingAntennaCount = -1;

        public int PacketSequence
        {
            get { return packetSequence; }
        }

        public int? ReaderID
        {
            get { return readerID; }
        }

        public DateTime PacketTime
        {
            get { return packetTime; }
        }

        public int CommandSequence
        {
            get { return commandSequence; }
        }

        public int CycleSequence
        {
            get { return cycleSequence; }
        }

        public long? CycleStartTime
        {
            get { return cycleStartTime; }
        }

        public long? CycleEndTime
        {
            get { return cycleEndTime; }
        }

        public int? UniqueTagCount
        {
            get { return uniqueTagCount; }
        }

        public uint? Cyc_begTime
        {
            get { return cyc_begTime; }
        }

        public uint? Cyc_endTime
        {
            get { return cyc_endTime; }
        }

        /// <summary>
        /// Turns the -1 sentinel into null, so a genuine counter value of -1 cannot be represented.
        /// </summary>
        public int? StartingTagCount
        {
            get { return (startingTagCount == -1) ? null : (int?)startingTagCount; }
        }

        public int? EndingTagCount
        {
            get { return (endingTagCount == -1) ? null : (int?)endingTagCount; }
        }

        public int? StartingInventoryCycleCount
        {
            get { return (startingInventoryCycleCount == -1) ? null : (int?)startingInventoryCycleCount; }
        }

        public int? EndingInventoryCycleCount
        {
            get { return (endingInventoryCycleCount == -1) ? null : (int?)endingInventoryCycleCount; }
        }

        public int? StartingRoundCount
        {
            get { return (startingRoundCount == -1) ? null : (int?)startingRoundCount; }
        }

        public int? EndingRoundCount
        {
            get { return (endingRoundCount == -1) ? null : (int?)endingRoundCount; }
        }

        public int? StartingAntennaCount
        {
            get { return (startingAntennaCount == -1) ? null : (int?)startingAntennaCount; }
        }

        public int? EndingAntennaCount
        {
            get { return (endingAntennaCount == -1) ? null : (int?)endingAntennaCount; }
        }

        /// <summary>
        /// Lifted uint? subtraction, so the result is null when either cycle time is missing.
        /// </summary>
        public uint? Cyc_delta
        {
            get
            {
                return cyc_endTime - cyc_begTime;
            }
        }

        /// <summary>
        /// Null when either counter is still at its -1 sentinel; otherwise the counter increase
        /// over the cycle. For example, starting at 100 and ending at 130 gives 30.
        /// </summary>
        public int? TagCount
        {
            get
            {
                return EndingTagCount - StartingTagCount;
            }
        }

        /// <summary>
        /// This property and the two below follow the same pattern as TagCount: the difference of
        /// an ending and a starting counter, or null if either is unset.
        /// </summary>
        public int? InventoryCycleCount
        {
            get
            {
                return EndingInventoryCycleCount - StartingInventoryCycleCount;
            }
        }

        public int? InventoryRoundCount
        {
            get
            {
                return EndingRoundCount - StartingRoundCount;
            }
        }

        public int? AntennaCount
        {
            get
            {
                return EndingAntennaCount - StartingAntennaCount;
            }
        }

        /// <summary>
        /// Derived from the stored start and end times rather than stored itself, and null if
        /// either end of the span is missing.
        /// </summary>
        public long? ElapsedTime
        {
            get
            {
                return CycleEndTime - CycleStartTime;
            }
        }

        /// <summary>
        /// Tags per 1000 units of ElapsedTime, using the derived TagCount and ElapsedTime. For
        /// example, counters moving from 100 to 130 over an elapsed span of 1500 give 30 / 1.5 =
        /// 20; a zero or missing count or span gives null.
        /// </summary>
        public double? SingulationRate
        {
            get
            {
                if (TagCount.HasValue && ElapsedTime.HasValue && TagCount > 0 && ElapsedTime > 0)
                {
                    float? rate = TagCount / (ElapsedTime / 1000f);

                    if (rate == null)
                        return null;

                    return (double)(float)rate;
                }

                return null;
            }
        }

        /// <summary>
        /// Same calculation as SingulationRate but uses the stored uniqueTagCount instead of the
        /// counter difference.
        /// </summary>
        public double? UniqueSingulationRate
        {
            get
            {
                if (UniqueTagCount.HasValue && ElapsedTime.HasValue && UniqueTagCount > 0 && ElapsedTime > 0)
                {
                    float? rate = UniqueTagCount / (ElapsedTime / 1000f);

                    if (rate == null)
                        return null;

                    return (double)(float)rate;
                }

                return null;
            }
        }
    }

    /// <summary>
    /// The fixed GUID gives this class a stable COM identity. Each row records one antenna's
    /// activity within a cycle, keyed by antennaSequence, and stores its counts, times and rates
    /// directly rather than deriving them.
    /// </summary>
    [GuidAttribute("3629814B-0D1F-42bf-BAED-BB6836179AA9")]
    public class AntennaPacket : DatabaseRowTemplate
    {
        /// <summary>
        /// This class has no packetSequence, so its field numbering starts with readerID at 0.
        /// </summary>
        [DBFieldInfo(0, AllowDuplicate = true, AllowNull = false)]
        public int? readerID;

        [DBFieldInfo(1, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
        public DateTime packetTime;

        [DBFieldInfo(2, AllowDuplicate = true, AllowNull = false)]
        public int commandSequence;

        [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
        public int cycleSequence;

        /// <summary>
        /// The primary key, while commandSequence and cycleSequence above allow duplicates so that
        /// many antenna rows can belong to one cycle.
        /// </summary>
        [DBFieldInfo(4, AllowDuplicate = false, AllowNull = false, PrimaryKey = true)]
        public int antennaSequence;

        [DBFieldInfo(5, AllowDuplicate = true, AllowNull = true)]
        public uint antennaNumber;

        [DBFieldInfo(6, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
        public long? antennaStartTime = null;

        [DBFieldInfo(7, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
        public long? antennaEndTime = null;

        [DBFieldInfo(8, AllowDuplicate = true, AllowNull = false)]
        public int? tagCount = null;

        [DBFieldInfo(9, AllowDuplicate = true, AllowNull = true)]
        public int? uniqueTagCount = null;

        /// <summary>
        /// Unlike ReaderAntennaCycle, elapsed time here is a stored field and is not computed from
        /// antennaStartTime and antennaEndTime.
        /// </summary>
        [DBFieldInfo(10, AllowDuplicate = true, AllowNull = true, DBType = typeof(long))]
        public long? elapsedTime = null;

        [DBFieldInfo(11, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? ant_begTime = null;

        [DBFieldInfo(12, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? ant_endTime = null;

        [DBFieldInfo(13, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? ant_delta = null;

        [DBFieldInfo(14, AllowDuplicate = true, AllowNull = true, DBType = typeof(uint))]
        public uint? senseResistorValue;

        /// <summary>
        /// Both rates are stored values that the caller fills in; this class never computes them.
        /// </summary>
        [DBFieldInfo(15, AllowDuplicate = true, AllowNull = true, DBType = typeof(double))]
        public double? singulationRate = null;

        [DBFieldInfo(16, AllowDuplicate = true, AllowNull = true, DBType = typeof(double))]
        public double? uniqueSingulationRate = null;

        [DBFieldInfo(17, AllowDuplicate = true, AllowNull = false)]
        public int startingTagCount;


        public int? ReaderID
        {
            get { return readerID; }
        }

        public DateTime PacketTime
        {
            get { return packetTime; }
        }

        public int CommandSequence
        {
            get { return commandSequence; }
        }

        public int CycleSequence
        {
            get { return cycleSequence; }
        }

        public int AntennaSequence
        {
            get { return antennaSequence; }
        }

        public uint AntennaNumber
        {
            get { return antennaNumber; }
        }

        public long? AntennaStartTime
        {
            get { return antennaStartTime; }
        }

        public long? AntennaEndTime
        {
            get { return antennaEndTime; }
        }

        public int? TagCount
        {
            get { return tagCount; }
        }

        public int? UniqueTagCount
        {
            get { return uniqueTagCount; }
        }

        public long? ElapsedTime
        {
            get { return elapsedTime; }
        }

        public uint? Ant_begTime
        {
            get { return ant_begTime; }
        }

        public uint? Ant_endTime
        {
            get { return ant_endTime; }
        }

        public uint? Ant_delta
        {
            get { return ant_delta; }
        }

        public uint? SenseResistorValue
        {
            get { return senseResistorValue; }
        }

        /// <summary>
        /// Returns the stored rate as is, with none of the positivity checks the other classes
        /// apply when they compute a rate.
        /// </summary>
        public double? SingulationRate
        {
            get { return singulationRate; }
        }

        public double? UniqueSingulationRate
        {
            get { return uniqueSingulationRate; }
        }
    }
}
