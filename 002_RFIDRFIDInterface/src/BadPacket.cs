/*
 * Describes one row of the BadPacket table: a packet that could not be handled, tied to its packet
 * and request sequence numbers, with its raw bytes, text form and error message. Each public
 * field's DBFieldInfo attribute gives its column position, an optional column name and its
 * constraints. Read-only properties expose the same values.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RFID.RFIDInterface
{
    [Guid("7B9A74DC-0EEC-4e5f-A669-A34BE5B59874")]
	public class BadPacket : DatabaseRowTemplate
    {
        #region DB

        [DBFieldInfo(0, AllowDuplicate=false, AllowNull=false)]
        public int packetSequence;

        /// <summary>
        /// The primary key is badPacketSequence at column 1; packetSequence at column 0 is marked
        /// unique but is not the key.
        /// </summary>
        [DBFieldInfo(1, AllowDuplicate = false, AllowNull = false, PrimaryKey=true)]
        public int badPacketSequence;

        [DBFieldInfo(2, "RequestSequence", AllowDuplicate=false, AllowNull=false)]
        public int requestSequence;

        [DBFieldInfo(3, AllowDuplicate = true, AllowNull = false)]
        public int? readerID;

        /// <summary>
        /// The one column flagged as the row's timestamp.
        /// </summary>
        [DBFieldInfo(4, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
        public DateTime packetTime;

        [DBFieldInfo(5,"RawPacketData",  AllowDuplicate = true, AllowNull = false)]
        public byte[] rawPacketData;

        [DBFieldInfo(6,"PacketData",  AllowDuplicate = true, AllowNull = false)]
        public string packetData;

        [DBFieldInfo(7,"ErrorMessage",  AllowDuplicate = true, AllowNull = false)]
        public string errorMessage;

        #endregion

        #region Accessors

        public int PacketSequence { get { return packetSequence; } }
        public int BadPacketSequence { get { return badPacketSequence; } }
        public int RequestSequence { get { return requestSequence; } }
        public int? ReaderID { get { return readerID; } }
        public DateTime PacketTime { get { return packetTime; } }
        public byte[] RawPacketData { get { return rawPacketData; } }
        public string PacketData { get { return packetData; } }
        public string ErrorMessage { get { return errorMessage; } }

        #endregion
    }
}
