namespace Agilent.Dalvinor.Padb.Tests
{
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Agilent.Dalvinor.Padb.Example;
    using Xunit;

    public class DataBusTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so deleting the shared settings file here
        /// makes every page start from its defaults, not from what an earlier test saved.
        /// </summary>
        public DataBusTests()
        {
            File.Delete(HostForm.ConfigFile);
        }

        [Fact]
        public void ValuesTypedOnThePageReachTheKeysTheAmcLoaderStores()
        {
            using (Loader loader = new Loader())
            using (ExampleHost host = new ExampleHost(new[] { "Harmonics,5,dBc,0,3" }))
            {
                host.Show();
                PadbPropertiesControl page = host.DataBus.PropertiesControl;
                ((ComboBox)page.Controls["mSiteComboBox"]).SelectedItem = "AMC";
                page.Device = "N5183B";
                page.DeviceSN = "US5555";
                page.NotificationEmail = "a@example.com, b@example.com";

                Thread dataBusThread = host.Run();
                // Joins in 10 ms slices and pumps messages in between, so that calls the worker
                // marshals onto this UI thread, such as its closing BeginInvoke, are run while the
                // test waits.
                while (!dataBusThread.Join(10))
                    Application.DoEvents();

                string[][] stored = loader.Stored;
                // Through a proxy the request line carries the absolute URL, so RawUrl is the
                // whole address; with AMC selected it must be the AMC loader.
                Assert.Equal(new[] { "URL", Loader.AmcUrl }, stored[0]);
                // The first argument of Subset is the superset, so each listed entry must be among
                // the tab-split parts of the KEYS line, which may hold more keys; TEST_RUN, which
                // is not touched here, must still go out as User Defined.
                Assert.Subset(stored[1].ToHashSet(), new[] { "KEYS", "DEVICE=N5183B", "DEVICE_SERIAL_NUMBER=US5555",
                    "NOTIFICATION_EMAIL=a@example.com, b@example.com", "TEST_RUN=User Defined" }.ToHashSet());
            }
        }
    }
}
