/*
 * Tests how pages keep their settings in the shared file. Values saved by one page come back in a
 * new page with the same module name. Each module name keeps its own block under CalTestPadb. A
 * file that merely holds other modules' blocks is told apart from a corrupted one by the count of
 * warning boxes. GetPadbSite is also checked when it is called off the UI thread.
 */
namespace Agilent.Dalvinor.Padb.Tests
{
    using System.ComponentModel.Design;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using Agilent.CalTest.ModuleCommon;
    using Xunit;

    public class SettingsTests
    {
        public SettingsTests()
        {
            File.Delete(HostForm.ConfigFile);
        }

        [Fact]
        public void SavedValuesLoadIntoANewPageAndOtherModulesBlocksStay()
        {
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(IDUTInfoService), new DutInfoService("N5182B", "US0001", "B.01"));
            CalTestModule module = new CalTestModule("DataBus1", services);
            using (HostForm host = new HostForm(module))
            {
                host.Page.DeviceFamily = "galleon";
                host.Page.Options = "UNT";
                host.Get<ComboBox>("mSiteComboBox").SelectedItem = "AMC";
                host.Get<CheckBox>("mDeviceCheckBox").Checked = true;
                // Device is overwritten after its box is ticked, yet the reopened page shows the
                // service's N5182B, so a ticked box refills its field from the device when the
                // page loads.
                host.Page.Device = "edited";
                host.Close();
            }
            using (HostForm host = new HostForm(module))
            {
                Assert.Equal("galleon", host.Page.DeviceFamily);
                Assert.Equal("UNT", host.Page.Options);
                Assert.Equal("AMC", host.Page.GetPadbSite());
                Assert.True(host.Get<CheckBox>("mDeviceCheckBox").Checked);
                Assert.Equal("N5182B", host.Page.Device);
                Assert.True(host.Get<TextBox>("mDeviceTextBox").ReadOnly);
                Assert.Equal(0, host.Warnings);
            }
            // A second module name in the same file; the checks at the end show that saving
            // DataBus2 keeps DataBus1's block beside its own.
            using (HostForm host = new HostForm(new CalTestModule("DataBus2", services)))
            {
                host.Page.TestRun = "B";
                host.Close();
                Assert.Equal(0, host.Warnings);
            }
            XmlDocument saved = new XmlDocument();
            saved.Load(HostForm.ConfigFile);
            Assert.Equal("galleon", saved.SelectSingleNode("/CalTestPadb/DataBus1/DeviceFamily").InnerText);
            Assert.Equal("B", saved.SelectSingleNode("/CalTestPadb/DataBus2/TestRun").InnerText);
        }

        /// <summary>
        /// A block for another module only gives no warning and leaves DataBus1 at its defaults; an
        /// unknown element in the module's block, or XML cut short, gives exactly one warning.
        /// </summary>
        [Theory]
        [InlineData("<CalTestPadb><Other><Site>AMC</Site><Options>UNT</Options></Other></CalTestPadb>", 0)]
        [InlineData("<CalTestPadb><DataBus1><Site>AMC</Site><Bogus>1</Bogus></DataBus1></CalTestPadb>", 1)]
        [InlineData("<CalTestPadb><DataBus1><Site>AMC</Site>", 1)]
        public void OnlyACorruptedFileShowsTheWarning(string content, int warnings)
        {
            File.WriteAllText(HostForm.ConfigFile, content);
            using (HostForm host = new HostForm(new CalTestModule("DataBus1", new ServiceContainer())))
            {
                Assert.Equal(warnings, host.Warnings);
                // Defaults are checked only when the file was accepted, since after a warning the
                // page's values are not pinned down by these cases.
                if (warnings == 0)
                {
                    Assert.Equal("SOCO", host.Page.GetPadbSite());
                    Assert.Equal("STD", host.Page.Options);
                }
            }
        }

        [Fact]
        public void GetPadbSiteAnswersTheSelectedSiteOnAnotherThread()
        {
            using (HostForm host = new HostForm(new CalTestModule("DataBus1", new ServiceContainer())))
            {
                host.Get<ComboBox>("mSiteComboBox").SelectedItem = "AMC";
                string site = null;
                // GetPadbSite runs on a worker, as the host calls it on the data bus thread; the
                // loop below pumps messages so that a read the page marshals onto the UI thread is
                // answered.
                Thread dataBus = new Thread(() => site = host.Page.GetPadbSite());
                dataBus.Start();
                while (!dataBus.Join(10))
                    Application.DoEvents();
                Assert.Equal("AMC", site);
            }
        }
    }
}
