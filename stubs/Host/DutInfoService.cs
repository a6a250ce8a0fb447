// Stand-in for the device under test: reports the model, serial number and firmware revision it
// was built with. Not a real device.
namespace Agilent.CalTest.ModuleCommon
{
    public class DutInfoService : IDUTInfoService
    {
        public DutInfoService(string modelNumber, string serialNumber, string fwRevision)
        {
            ModelNumber = modelNumber;
            SerialNumber = serialNumber;
            FWRevision = fwRevision;
        }

        public string ModelNumber { get; private set; }
        public string SerialNumber { get; private set; }
        public string FWRevision { get; private set; }
    }
}
