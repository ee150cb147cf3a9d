using System;

namespace RFID.RFIDInterface
{
    /// <summary>
    /// Base class of the data classes whose fields match the columns of a database table.
    /// </summary>
    public abstract class DatabaseRowTemplate
    {
    }
}
