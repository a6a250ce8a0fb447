namespace Agilent.Dalvinor.Padb
{
    using System;
    using Agilent.CalTest.ModuleCommon;
    using Agilent.Dalvinor.Padb.Services;
    using Agilent.TMDeveloper.ComponentModel;
    using Agilent.TMDeveloper.ComponentModel.Services.Runtime;

    /// <summary>
    /// The PADB data bus module. It gives the host its properties page, connects a
    /// <see cref="PadbResultsAdapter" /> to the host's results and publishes the page's site and
    /// keys into each run, so that what the user typed on the page is what PADB receives.
    /// </summary>
    public class PadbDataBus : CalTestModule
    {
        private PadbPropertiesControl mPropertiesControl;
        private ResultsManager mResultsManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="PadbDataBus" /> class.
        /// </summary>
        /// <param name="name">The module's name; it names the module's block in the settings file.</param>
        /// <param name="services">
        ///   The host's services: its <see cref="ResultsManager" /> and <see cref="IStatusService" />,
        ///   and the device's <see cref="IDUTInfoService" />.</param>
        public PadbDataBus(string name, IServiceProvider services)
            : base(name, services)
        {
            mPropertiesControl = new PadbPropertiesControl(this);
            mResultsManager = (ResultsManager)GetService(typeof(ResultsManager));
            mResultsManager.Adapters.Add(new PadbResultsAdapter((IStatusService)GetService(typeof(IStatusService))));
        }

        /// <summary>
        /// The properties page for the host to show.
        /// </summary>
        public PadbPropertiesControl PropertiesControl
        {
            get { return mPropertiesControl; }
        }

        /// <summary>
        /// Called by the host on the data bus thread when a sequence starts. Publishes the
        /// "PADB Site" and "PADB Keys" sequence items from the page.
        /// </summary>
        public void PublishPadbSettings()
        {
            ResultField site = new ResultField("SequenceItem", "PADB Site", null);
            site.ChildFields.Add(new ResultField("Value", "Site", mPropertiesControl.GetPadbSite()));
            mResultsManager.ResultsPublished("PADB Site", site);

            string[,] values = {
                { "DEVICE_FAMILY", mPropertiesControl.DeviceFamily },
                { "DEVICE", mPropertiesControl.Device },
                { "DEVICE_SERIAL_NUMBER", mPropertiesControl.DeviceSN },
                { "DC_Firmware Revision", mPropertiesControl.DeviceFW },
                { "DC_Options", mPropertiesControl.Options },
                { "TEST_PLAN", mPropertiesControl.TestPlan },
                { "TEST_SUITE", mPropertiesControl.TestSuite },
                { "TEST_STATION_TYPE", mPropertiesControl.TestStationType },
                { "TEST_STATION_NAME", mPropertiesControl.TestStationName },
                { "TEST_STEP", mPropertiesControl.TestStep },
                { "TEST_RUN", mPropertiesControl.TestRun },
                { "NOTIFICATION_EMAIL", mPropertiesControl.NotificationEmail } };
            ResultField keys = new ResultField("SequenceItem", "PADB Keys", null);
            for (int i = 0; i < values.GetLength(0); i++)
                keys.ChildFields.Add(new ResultField("Value", values[i, 0], values[i, 1]));
            mResultsManager.ResultsPublished("PADB Keys", keys);
        }
    }
}
