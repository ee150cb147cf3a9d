/*
 * Describes one row of the ReaderRequest table: a named request sent to a reader. The row records
 * its start and end times, two long start and end values, elapsed time, packet and tag counts,
 * singulation rates and the counts it started from. Each public field's DBFieldInfo attribute
 * gives its column position and constraints, and read-only properties expose most of the values.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RFID.RFIDInterface
{
    [Guid("51F7444A-70BF-4628-91CD-493486BF7776")]
    public class ReaderRequest : DatabaseRowTemplate
    {
        #region DB Columns

        [DBFieldInfo(0, AllowDuplicate=true, AllowNull=false)]
        public string reader;

        /// <summary>
        /// requestSequence at column 1 is the primary key, while reader at column 0 may repeat.
        /// </summary>
        [DBFieldInfo(1, AllowDuplicate = false, AllowNull=false, PrimaryKey=true)]
        public int requestSequence;

        [DBFieldInfo(2, AllowDuplicate=true, AllowNull=false)]
        public string requestName;

        [DBFieldInfo(3, Timestamp = true, AllowDuplicate=true, AllowNull=false)]
        public DateTime startTime;

        /// <summary>
        /// Columns 4 and 6 to 11 allow null and use nullable types, so they can be left empty; all
        /// other columns are required.
        /// </summary>
        [DBFieldInfo(4, AllowDuplicate=true, AllowNull=true)]
        public DateTime? endTime;

        [DBFieldInfo(5, AllowDuplicate=true, AllowNull=false)]
        public long requestStartTime;

        [DBFieldInfo(6, AllowDuplicate=true, AllowNull=true)]
        public long? requestEndTime;

        [DBFieldInfo(7, AllowDuplicate=true, AllowNull=true)]
        public long? elapsedTime;

        [DBFieldInfo(8, AllowDuplicate=true, AllowNull=true)]
        public int? packetCount;

        [DBFieldInfo(9, AllowDuplicate=true, AllowNull=true)]
        public int? tagCount;

        [DBFieldInfo(10, AllowDuplicate=true, AllowNull=true)]
        public double? singulationRate;

        [DBFieldInfo(11, AllowDuplicate=true, AllowNull=true)]
        public double? uniqueSingulationRate;

        /// <summary>
        /// startingPacketCount and startingTagCount have no property below, so they are read
        /// through the public fields.
        /// </summary>
        [DBFieldInfo(12, AllowDuplicate=true, AllowNull=false)]
        public int startingPacketCount;

        [DBFieldInfo(13, AllowDuplicate=true, AllowNull=false)]
        public int startingTagCount;


        #endregion

        #region Public Accessors

        public string Reader { get { return reader; } }

        public int RequestSequence { get { return requestSequence; } }

        public string RequestName { get { return requestName; } }

        public DateTime StartTime { get { return startTime; } }

        public DateTime? EndTime { get { return endTime; } }

        public long RequestStartTime { get { return requestStartTime; } }

        public long? RequestEndTime { get { return requestEndTime; } }

        public long? ElapsedTime { get { return elapsedTime; } }

        public int? PacketCount { get { return packetCount; } }

        public int? TagCount { get { return tagCount; } }

        public double? SingulationRate { get { return singulationRate; } }

        public double? UniqueSingulationRate { get { return uniqueSingulationRate; } }

        #endregion
    }
}
