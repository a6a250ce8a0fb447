/*
 * Checks that ticking each device box on the properties page fills its text box from the device
 * info service and makes the box read only, and that with no such service the same boxes leave
 * their fields empty but still read only.
 */
namespace Agilent.Dalvinor.Padb.Tests
{
    using System.ComponentModel.Design;
    using System.IO;
    using System.Windows.Forms;
    using Agilent.CalTest.ModuleCommon;
    using Xunit;

    public class QueryDeviceTests
    {
        /// <summary>
        /// The two arrays are matched by index, with each other and with the expected values below:
        /// model, serial number, then firmware revision.
        /// </summary>
        private static readonly string[] sBoxes = { "mDeviceCheckBox", "mDeviceSNCheckBox", "mDeviceFWCheckBox" };
        private static readonly string[] sFields = { "mDeviceTextBox", "mDeviceSNTextBox", "mDeviceFWTextBox" };

        public QueryDeviceTests()
        {
            File.Delete(HostForm.ConfigFile);
        }

        [Fact]
        public void EachBoxFillsItsFieldFromTheDeviceAndEmptiesItWithoutOne()
        {
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(IDUTInfoService), new DutInfoService("N9030B", "MY1234", "A.26.05"));
            string[] expected = { "N9030B", "MY1234", "A.26.05" };
            using (HostForm host = new HostForm(new CalTestModule("QueryDevice", services)))
            {
                for (int i = 0; i < 3; i++)
                {
                    host.Get<CheckBox>(sBoxes[i]).Checked = true;
                    Assert.Equal(expected[i], host.Get<TextBox>(sFields[i]).Text);
                    Assert.True(host.Get<TextBox>(sFields[i]).ReadOnly);
                }
            }
            // An empty container gives the page no IDUTInfoService, so each field must come out as
            // empty text rather than as a device value.
            using (HostForm host = new HostForm(new CalTestModule("NoDevice", new ServiceContainer())))
            {
                for (int i = 0; i < 3; i++)
                {
                    host.Get<CheckBox>(sBoxes[i]).Checked = true;
                    Assert.Equal("", host.Get<TextBox>(sFields[i]).Text);
                    Assert.True(host.Get<TextBox>(sFields[i]).ReadOnly);
                }
            }
        }
    }
}
