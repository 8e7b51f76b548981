/*
 * Holds a device's name, serial number and model details, and formats the name and serial as a
 * display label.
 */
namespace ETWDMS.Entities.ETWParameter {
    public class ETWDeviceInfo {
        public string DeviceName { get; set; }
        public long SerialNumber { get; set; }
        public ETWModelNumber ModelNumber { get; set; }

        public ETWDeviceInfo() { }
        public ETWDeviceInfo(string deviceName, long serialNumber, ETWModelNumber modelNumber) {
            DeviceName = deviceName;
            SerialNumber = serialNumber;
            ModelNumber = modelNumber;
        }
        public override string ToString() {
            // The serial is zero-padded to ten digits: name "Dev" with serial 1234 gives
            // "Dev-0000001234", and longer serials print in full.
            return string.Format("{0}-{1}", DeviceName, SerialNumber.ToString("0000000000"));
        }
    }


}
