/*
 * Holds the fixed service UUID that SerialPort.Open assigns to the implementation before every
 * open.
 */
namespace EvraNo.SerialPortLib
{
    public static class GUID
    {
        private static string DEFINE_GUID()
        {
            return "";
        }
        public static string SerialPortServiceClass_UUID = "00001101-0000-1000-8000-00805F9B34FB";
    }
}
