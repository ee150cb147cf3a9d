/*
 * Describes one row of the PacketStream table: a packet from a reader with its type, time, elapsed
 * milliseconds, request number, raw bytes and text form. Each public field's DBFieldInfo attribute
 * gives its column position, an optional column name and its constraints. Read-only properties
 * expose the values.
 */
using System;
using System.Runtime.InteropServices;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// data class containing fields matching the columns of the PacketStream database table.
    /// </summary>
    [Guid("63515753-1F1B-4F95-A883-1268797E6AD3")]
    public class PacketStream : DatabaseRowTemplate
    {
        #region persistent columns

        /// <summary>
        /// packetSequence is the primary key here, unlike in BadPacket, where it is only marked
        /// unique.
        /// </summary>
        [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false, PrimaryKey=true)]
        public int packetSequence;

        [DBFieldInfo(1, AllowDuplicate = true, AllowNull = false)]
        public int? readerID;

        [DBFieldInfo(2, AllowDuplicate = true, AllowNull = false)]
        public string reader;

        /// <summary>
        /// The column flagged as the row's timestamp.
        /// </summary>
        [DBFieldInfo(3, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
        public DateTime packetTime;

        [DBFieldInfo(4, AllowDuplicate = true, AllowNull = false)]
        public string packetType;

        [DBFieldInfo(5, AllowDuplicate = true, AllowNull = false)]
        public long elapsedTimeMs;

        [DBFieldInfo(6, AllowDuplicate = true, AllowNull = false)]
        public int requestNumber;

        /// <summary>
        /// Explicitly starts as null, the same default readerID gets.
        /// </summary>
        [DBFieldInfo(7, AllowDuplicate = true, AllowNull = false)]
        public int? readerIndex = null;

        /// <summary>
        /// Columns 8 to 10 give explicit column names; the others pass only a position.
        /// </summary>
        [DBFieldInfo(8, "RawPacketData", AllowDuplicate = true, AllowNull = false)]
        public byte[] rawPacketData;

        [DBFieldInfo(9, "PacketData", AllowDuplicate = true, AllowNull = false)]
        public string packetData;

        [DBFieldInfo(10, "IsPseudoPacket", AllowDuplicate = true, AllowNull = false)]
        public bool isPseudoPacket;

        #endregion

        #region Accessors

        /// <summary>
        /// The properties are read-only, but the public fields above can still be set directly.
        /// </summary>
        public int PacketSequence { get { return packetSequence; } }

        public int? ReaderID { get { return readerID; } }

        public string Reader { get { return reader; } }

        public DateTime PacketTime { get { return packetTime; } }

        public string PacketType { get { return packetType; } }

        public long ElapsedTimeMs { get { return elapsedTimeMs; } }

        public int RequestNumber { get { return requestNumber; } }

        public int? ReaderIndex { get { return readerIndex; } }

        public byte[] RawPacketData { get { return rawPacketData; } }

        public string PacketData { get { return packetData; } }

        public bool IsPseudoPacket { get { return isPseudoPacket; } }
        #endregion
    }
}
