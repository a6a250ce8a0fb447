/*
 * Tests a ResultsManager with a PadbResultsAdapter by publishing a run and checking what a Loader
 * records. Run opens a "Sequence" result, publishes a TEST_RUN key item and each test point, then
 * publishes the sequence, which closes the run. The assertions read Loader.Stored right after Run,
 * so the upload happens during that final publish. Stored holds a URL row, then a KEYS row, then
 * one row per result set. Successive runs in one test share the same manager, and one test relies
 * on that.
 */
namespace Agilent.Dalvinor.Padb.Tests
{
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using Agilent.CalTest.ModuleCommon;
    using Agilent.Dalvinor.Padb.Example;
    using Agilent.Dalvinor.Padb.Services;
    using Agilent.TMDeveloper.ComponentModel;
    using Agilent.TMDeveloper.ComponentModel.Services.Runtime;
    using Xunit;

    public class UploadTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test starts with a fresh
        /// manager and adapter.
        /// </summary>
        private ResultsManager mResultsManager = new ResultsManager();

        public UploadTests()
        {
            mResultsManager.Adapters.Add(new PadbResultsAdapter(new StatusService()));
        }

        /// <summary>
        /// Publishes a "SequenceItem" with one "Value" child named by key, for the TEST_RUN key and
        /// the "PADB Site" choice.
        /// </summary>
        private void PublishItem(string name, string key, string value)
        {
            ResultField item = new ResultField("SequenceItem", name, null);
            item.ChildFields.Add(new ResultField("Value", key, value));
            mResultsManager.ResultsPublished(name, item);
        }

        /// <summary>
        /// From the first test, a test point string reads as name, value, units, lower limit, upper
        /// limit, then condition name, value and unit.
        /// </summary>
        private void Run(params string[] testPoints)
        {
            ResultField sequence = new ResultField("Sequence", "Upload", null);
            mResultsManager.ResultsStarted("Sequence", sequence);
            PublishItem("PADB Keys", "TEST_RUN", "Run 7");
            foreach (string testPoint in testPoints)
                ExampleHost.PublishTestPoint(mResultsManager, testPoint);
            mResultsManager.ResultsPublished("Sequence", sequence);
        }

        [Fact]
        public void ARunUploadsItsKeysAndResultSetsToTheSocoLoader()
        {
            using (Loader loader = new Loader())
            {
                // 1.5 lies within -1..2, so its status is P. 5 is above 3, so it is F, and that
                // one failing point makes TEST_RUN_STATUS F.
                Run("Output Power,1.5,dBm,-1,2,Frequency,1000,Hz", "Harmonics,5,dBc,0,3");
                string[][] stored = loader.Stored;
                Assert.Equal(new[] { "URL", Loader.SocoUrl }, stored[0]);
                Assert.Equal("KEYS", stored[1][0]);
                Assert.Contains("TEST_RUN=Run 7", stored[1]);
                Assert.Contains("TEST_RUN_STATUS=F", stored[1]);
                Assert.Contains(stored[1], key => key.StartsWith("TEST_RUN_START_TIME="));
                Assert.Contains(stored[1], key => key.StartsWith("TEST_RUN_DURATION="));
                // The five rows are URL, KEYS, the two test points and a PROCEDURE TIME set.
                Assert.Equal(5, stored.Length);

                string[] power = stored[2];
                // Subset needs only the listed entries to be present, in any order. Extra entries
                // in a row still pass.
                Assert.Subset(power.ToHashSet(), new[] { "SET", "ALGORITHMS=Output Power", "RESULT_VALUES=1.5",
                    "RESULT_UNITS=dBm", "RESULT_STATUSES=P", "LOWER_LINE_LIMITS=-1", "UPPER_LINE_LIMITS=2",
                    "TPC_Frequency=1000", "TPC_Frequency_TYPE=N", "TPC_Frequency_UNIT=Hz" }.ToHashSet());
                Assert.Subset(stored[3].ToHashSet(), new[] { "ALGORITHMS=Harmonics", "RESULT_STATUSES=F",
                    "LOWER_LINE_LIMITS=0", "UPPER_LINE_LIMITS=3" }.ToHashSet());
                Assert.Subset(stored[4].ToHashSet(), new[] { "ALGORITHMS=PROCEDURE TIME",
                    "TPC_PROCEDURE NAME=Run 7", "RESULT_UNITS=_Minutes" }.ToHashSet());
            }
        }

        [Fact]
        public void ThePadbSiteItemSendsTheLoadToTheAmcLoader()
        {
            using (Loader loader = new Loader())
            {
                // This is published before Run opens the sequence, yet the URL check shows it
                // still sends the load to the AMC URL.
                PublishItem("PADB Site", "Site", "AMC");
                Run("Harmonics,5,dBc,,");
                Assert.Equal(new[] { "URL", Loader.AmcUrl }, loader.Stored[0]);
            }
        }

        [Fact]
        public void AFailedUploadIsPassedOnAndTheNextRunSendsOnlyItsOwnResults()
        {
            IWebProxy defaultProxy = WebRequest.DefaultWebProxy;
            // The proxy is process-wide, so finally restores it whether Run throws or not.
            // Otherwise later tests would inherit the failing proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:1", false);
            try
            {
                Assert.Throws<WebException>(() => Run("Harmonics,5,dBc,0,3"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = defaultProxy;
            }
            using (Loader loader = new Loader())
            {
                Run("Harmonics,2,dBc,0,3");
                Assert.Contains("TEST_RUN_STATUS=P", loader.Stored[1]);
                // The four rows are URL, KEYS, this run's point and PROCEDURE TIME, so the failed
                // run's set was not carried over. 2 lies within 0..3, giving P.
                Assert.Equal(4, loader.Stored.Length);
            }
        }

        [Fact]
        public void LoadAsyncReportsTheNumberOfStoredResultSets()
        {
            using (Loader loader = new Loader())
            {
                // This calls the SOAP proxy directly, without the adapter.
                AmcPadbLoader.PadbLoaderSoapProxy proxy = new AmcPadbLoader.PadbLoaderSoapProxy();
                proxy.Url = Loader.AmcUrl;
                object[] result = null;
                proxy.loadCompleted += (sender, e) => result = e.Result;
                proxy.loadAsync(new object[] { "DEVICE", "N9030B" },
                    new object[] { new object[] { "RESULT_VALUES", 1.5 }, new object[] { "RESULT_VALUES", 2.5 } });
                // Pumps the message loop for at most about 5 seconds (500 × 10 ms) in case the
                // completed event is raised through it.
                for (int i = 0; i < 500 && result == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Two result sets were sent, and the stored KEYS row shows each key sent as
                // name=value.
                Assert.Equal(2, result[0]);
                Assert.Equal(new[] { "KEYS", "DEVICE=N9030B" }, loader.Stored[1]);
            }
        }
    }
}
