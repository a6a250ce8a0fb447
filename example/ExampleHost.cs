// The example host: does the test executive's part, and no more, to show the plug-in at work.
// Not the host itself.
namespace Agilent.Dalvinor.Padb.Example
{
    using System;
    using System.ComponentModel.Design;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Agilent.CalTest.Common;
    using Agilent.CalTest.ModuleCommon;
    using Agilent.TMDeveloper.ComponentModel;
    using Agilent.TMDeveloper.ComponentModel.Services.Runtime;

    /// <summary>
    /// A form holding the data bus's properties page and a Run button, which runs the test points
    /// of a file and hands their results to the data bus's adapter.
    /// </summary>
    public class ExampleHost : Form
    {
        private ResultsManager mResultsManager = new ResultsManager();
        private string[] mTestPoints;
        private Button mRunButton = new Button();

        /// <summary>
        /// Usage: ExampleHost.exe TEST_POINT_FILE
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.Run(new ExampleHost(File.ReadAllLines(args.Length > 0 ? args[0] : "testpoints.csv")));
        }

        /// <param name="testPoints">
        ///   One test point a line: operation, value, units, lower limit, upper limit, and
        ///   optionally an auxiliary condition's name, value and units. An empty limit is left out.</param>
        public ExampleHost(string[] testPoints)
        {
            mTestPoints = testPoints;
            ServiceContainer services = new ServiceContainer();
            services.AddService(typeof(IDUTInfoService), new DutInfoService("N9030B", "MY56780001", "A.26.05"));
            services.AddService(typeof(IStatusService), new StatusService());
            services.AddService(typeof(ResultsManager), mResultsManager);
            DataBus = new PadbDataBus("PadbDataBus", services);

            Text = "PADB example host";
            ClientSize = new System.Drawing.Size(500, 420);
            DataBus.PropertiesControl.Dock = DockStyle.Fill;
            mRunButton.Text = "Run";
            mRunButton.Dock = DockStyle.Bottom;
            mRunButton.Click += delegate { Run(); };
            Controls.Add(DataBus.PropertiesControl);
            Controls.Add(mRunButton);
        }

        public PadbDataBus DataBus { get; private set; }

        /// <summary>
        /// Runs the sequence on a worker thread, the data bus thread, and returns that thread.
        /// </summary>
        public Thread Run()
        {
            mRunButton.Enabled = false;
            Thread dataBusThread = new Thread(delegate()
            {
                string failure = null;
                try
                {
                    ResultField sequence = new ResultField("Sequence", "PADB example", null);
                    mResultsManager.ResultsStarted("Sequence", sequence);
                    DataBus.PublishPadbSettings();
                    foreach (string line in mTestPoints)
                    {
                        if (line.Trim().Length > 0)
                            PublishTestPoint(mResultsManager, line);
                    }
                    mResultsManager.ResultsPublished("Sequence", sequence);
                }
                catch (Exception e)
                {
                    // The adapter passes a failed upload on to the host, which reports it.
                    failure = e.Message;
                }
                BeginInvoke(new MethodInvoker(delegate
                {
                    mRunButton.Enabled = true;
                    if (failure != null)
                        MessageBox.Show(this, failure, "Run failed");
                }));
            });
            dataBusThread.Start();
            return dataBusThread;
        }

        /// <summary>
        /// Runs one test point of the file: its operation, its limits, then its value.
        /// </summary>
        public static void PublishTestPoint(ResultsManager resultsManager, string line)
        {
            string[] fields = line.Split(',');
            resultsManager.RunningModule = new CtBaseModule { OperationName = fields[0] };
            ResultField testPoint = new ResultField("TestPoint", fields[0], null);
            resultsManager.ResultsStarted(fields[0], testPoint);

            ResultField limit = new ResultField("Limit", "Limit", null);
            if (fields[3].Length > 0)
                limit.ChildFields.Add(new ResultField("Value", "Lower", double.Parse(fields[3], CultureInfo.InvariantCulture)));
            if (fields[4].Length > 0)
                limit.ChildFields.Add(new ResultField("Value", "Upper", double.Parse(fields[4], CultureInfo.InvariantCulture)));
            resultsManager.ResultsPublished(fields[0] + "/Limit", limit);

            testPoint.ChildFields.Add(new ResultField("Value", "Datum", double.Parse(fields[1], CultureInfo.InvariantCulture)) { Units = fields[2] });
            if (fields.Length > 7)
                testPoint.ChildFields.Add(new ResultField("Value", fields[5], fields[6]) { Units = fields[7], Parametric = Parametric.Auxiliary });
            resultsManager.ResultsPublished(fields[0], testPoint);
        }
    }
}
