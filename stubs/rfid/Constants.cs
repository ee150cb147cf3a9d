// Stand-in for the reader's transport library rfid: only the constants this project uses.
namespace rfid
{
    public static class Constants
    {
        public enum RadioOperationMode
        {
            CONTINUOUS,
            NONCONTINUOUS,
            UNKNOWN
        }

        public enum Result
        {
            OK,
            INVALID_PARAMETER
        }
    }
}
