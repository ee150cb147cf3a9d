// Stand-in for the reader's transport library rfid: one simulated reader's radio, no device.
namespace rfid
{
    public class Linkage
    {
        private Constants.RadioOperationMode operationMode = Constants.RadioOperationMode.NONCONTINUOUS;

        public Constants.Result API_ConfigGetOperationMode(ref Constants.RadioOperationMode mode)
        {
            mode = operationMode;
            return Constants.Result.OK;
        }

        public Constants.Result API_ConfigSetOperationMode(Constants.RadioOperationMode mode)
        {
            if (mode == Constants.RadioOperationMode.UNKNOWN)
                return Constants.Result.INVALID_PARAMETER;
            operationMode = mode;
            return Constants.Result.OK;
        }
    }
}
