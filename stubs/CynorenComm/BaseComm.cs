// Stands in for CYNOREN_RS232.BaseComm from the maker's comm library (not available):
// the result codes shared by the Modbus (GACmodbus) and DPG drivers.
namespace CYNOREN_RS232
{
    public class BaseComm
    {
        public enum eCommStats
        {
            OK = 0,
            // Modbus exception codes, as sent by the device
            IllegalFunction = 1,
            IllegalDataAddress = 2,
            IllegalDataValue = 3,
            SlaveDeviceFailure = 4,
            Acknowledge = 5,
            SlaveDeviceBusy = 6,
            // No (complete, CRC-valid, matching) reply in time, or the port is not open
            Timeout = 256,
            // The request could not be sent
            WriteError = 257
        }

        /// <summary>Outcome of the last call.</summary>
        public eCommStats Result { get; protected set; }
    }
}
