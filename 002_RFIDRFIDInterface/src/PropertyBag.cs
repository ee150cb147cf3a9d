/*
 * Holds one name and value pair of the PropertyBag table, keyed by name and stamped with the time
 * the object was created.
 */
using System;
using System.Runtime.InteropServices;

namespace RFID.RFIDInterface
{
	/// <summary>
	/// property bag data class containing fields matching the columns of the PropertyBag database table.
	/// </summary>
	[Guid("BA4E691D-6495-48DF-8A09-3FF4F52C5A21")]
	public class PropertyBag : DatabaseRowTemplate
	{
		#region persistent columns

        [DBFieldInfo(0, AllowDuplicate = false, AllowNull = false, PrimaryKey=true)]
		public string propName;

		/// <summary>
		/// Typed as object, so a value of any type can be held here.
		/// </summary>
		[DBFieldInfo(1, AllowDuplicate = true, AllowNull = false) ]
		public object value;

		/// <summary>
		/// Set to the current UTC time when the object is constructed.
		/// </summary>
		[DBFieldInfo(2, Timestamp = true, AllowDuplicate = true, AllowNull = false)]
		public DateTime timestamp = DateTime.UtcNow;

		#endregion

		#region public accessors

		public string PropName { get { return propName; } }

		public object Value { get { return value; } }

		#endregion

		#region Construction and destruction

		public PropertyBag() { }

		#endregion
	}
}
