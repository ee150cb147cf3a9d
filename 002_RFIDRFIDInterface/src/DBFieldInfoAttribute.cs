using System;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// Marks a field of a DatabaseRowTemplate as a column: its ordinal gives the column order,
    /// and the name, where given, the column name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DBFieldInfoAttribute : Attribute
    {
        private int ordinal;
        private string name;

        public DBFieldInfoAttribute(int ordinal)
            : this(ordinal, null)
        {
        }

        public DBFieldInfoAttribute(int ordinal, string name)
        {
            this.ordinal = ordinal;
            this.name = name;
        }

        public int Ordinal { get { return ordinal; } }

        public string Name { get { return name; } }

        public bool AllowDuplicate { get; set; }

        public bool AllowNull { get; set; }

        public bool PrimaryKey { get; set; }

        public bool Timestamp { get; set; }

        public Type DBType { get; set; }
    }
}
