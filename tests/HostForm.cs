namespace Agilent.Dalvinor.Padb.Tests
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Agilent.CalTest.ModuleCommon;

    /// <summary>
    /// The host's form holding a module's properties page, shown as the host shows it. A message
    /// box that the page opens is counted and closed, so a run with no one to click goes on.
    /// </summary>
    internal sealed class HostForm : Form
    {
        /// <summary>
        /// The settings file of every page in this run: beside the entry assembly, the runner.
        /// </summary>
        public static readonly string ConfigFile = Assembly.GetEntryAssembly().Location + ".padb.config";

        private Timer mWatcher = new Timer();

        public HostForm(CalTestModule module)
        {
            mWatcher.Interval = 100;
            mWatcher.Tick += CloseWarnings;
            mWatcher.Start();
            Page = new PadbPropertiesControl(module);
            Controls.Add(Page);
            Show();
            Application.DoEvents();
        }

        public PadbPropertiesControl Page { get; private set; }

        public int Warnings { get; private set; }

        public T Get<T>(string name) where T : Control
        {
            return (T)Page.Controls[name];
        }

        private void CloseWarnings(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == "Warning")
                {
                    Warnings++;
                    form.Close();
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mWatcher.Dispose();
            base.Dispose(disposing);
        }
    }
}
