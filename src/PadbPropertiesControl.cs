/*
 * Keeps a set of PADB test-record fields as text boxes, a site list and three "query device" check
 * boxes, and saves them per data-bus module in an XML file next to the entry assembly. The
 * constructor fills the controls from that file. The file is rewritten each time the control loses
 * focus and when its parent form closes. Each module's settings sit under an element named by the
 * parent module's ToString() inside a CalTestPadb root, so several modules share one file. The
 * public properties and GetPadbSite let the data bus read the current values, including from other
 * threads.
 */
namespace Agilent.Dalvinor.Padb
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Agilent.CalTest.ModuleCommon;
    using System.Xml;
    using System.Reflection;

    public partial class PadbPropertiesControl : UserControl
    {
        /// <summary>
        /// Owning module: its ToString() names the module's block in the config file, and its
        /// GetService supplies the device-under-test info for the query check boxes.
        /// </summary>
        private CalTestModule   mParent;


        public PadbPropertiesControl(CalTestModule parentModule)
        {
            InitializeComponent();

            mParent = parentModule;
            // Selects the first designer item ("SOCO") before loading, so a file with no Site
            // element still leaves a selection. GetPadbSite and WritePadbSettingsToFile call
            // SelectedItem.ToString(), which needs that selection.
            mSiteComboBox.SelectedIndex = 0;

            // Loads saved values over the designer defaults. This needs mParent, so it must run
            // after the assignment above.
            ReadPadbSettingsFromFile();

            //Default the station name to the computer name
            mTestStationNameTextBox.Text = System.Windows.Forms.SystemInformation.ComputerName;
        }

        /// <summary>
        /// Runs once the control has a handle and sits on its form.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Hooks form closing to the same save handler as Leave, so edits are written even when
            // the form closes while focus is still inside this control. The EventArgs-based
            // handler is accepted for FormClosingEventHandler through delegate contravariance.
            this.ParentForm.FormClosing += new FormClosingEventHandler(PadbPropertiesControl_Leave);
        }

        /// <summary>
        /// Signature used to marshal GetPadbSite back onto the UI thread.
        /// </summary>
        private delegate string DelegateGetPadbSite();

        /// <summary>
        /// When called off the UI thread, Invoke runs this same method on the control's thread and
        /// blocks until it returns. The boxed result is turned back into a string.
        /// </summary>
        public string GetPadbSite()
        {
            // Control used to cross threads when called from data bus
            if (this.InvokeRequired)
                return (this.Invoke(new DelegateGetPadbSite(GetPadbSite))).ToString();
            else
                return mSiteComboBox.SelectedItem.ToString();

        }



        #region Properties

        /// <summary>
        /// Properties from here down pass straight through to the text boxes, so reads and writes
        /// see exactly what the user sees.
        /// </summary>
        public string DeviceFamily
        {
            get { return mDeviceFamilyTextBox.Text; }
            set { mDeviceFamilyTextBox.Text = value; }
        }

        public string Device
        {
            get { return mDeviceTextBox.Text; }
            set { mDeviceTextBox.Text = value; }
        }

        public string DeviceSN
        {
            get { return mDeviceSNTextBox.Text; }
            set { mDeviceSNTextBox.Text = value; }
        }

        public string DeviceFW
        {
            get { return mDeviceFWTextBox.Text; }
            set { mDeviceFWTextBox.Text = value; }
        }

        public string Options
        {
            get { return mOptionsTextBox.Text; }
            set { mOptionsTextBox.Text = value; }
        }

        public string TestPlan
        {
            get { return mTestPlanTextBox.Text; }
            set { mTestPlanTextBox.Text = value; }
        }

        public string TestSuite
        {
            get { return mTestSuiteTextBox.Text; }
            set { mTestSuiteTextBox.Text = value; }
        }

        /// <summary>
        /// Get-only: the station type box is read-only in the designer and is changed only by the
        /// config file.
        /// </summary>
        public string TestStationType
        {
            get { return mTestStationTypeTextBox.Text; }
        }

        /// <summary>
        /// Get-only; the constructor overwrites this field with the computer name after loading
        /// settings.
        /// </summary>
        public string TestStationName
        {
            get { return mTestStationNameTextBox.Text; }
        }

        public string TestStep
        {
            get { return mTestStepTextBox.Text; }
            set { mTestStepTextBox.Text = value; }
        }

        public string TestRun
        {
            get { return mTestRunTextBox.Text; }
            set { mTestRunTextBox.Text = value; }
        }

        public string NotificationEmail
        {
            get { return mEmailTextBox.Text; }
            set { mEmailTextBox.Text = value; }
        }


        #endregion Properties


        /// <summary>
        /// Checked: locks the box and fills it from the module's IDUTInfoService. Unchecked:
        /// unlocks it and keeps whatever text is there.
        /// </summary>
        private void mDeviceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (mDeviceCheckBox.Checked)
            {
                mDeviceTextBox.ReadOnly = true;

                try
                {
                    // If GetService returns null, reading ModelNumber throws. That failure, and
                    // any throw from the service itself, lands in the catch below.
                    mDeviceTextBox.Text = ((IDUTInfoService)mParent.GetService(typeof(IDUTInfoService))).ModelNumber;
                }
                catch (Exception)
                {
                    // Any failure to query leaves an empty model, still read-only, rather than
                    // stale text.
                    mDeviceTextBox.Text = "";
                }
            }
            else
                mDeviceTextBox.ReadOnly = false;
        }

        /// <summary>
        /// Same pattern as the model check box, for the serial number.
        /// </summary>
        private void mDeviceSNCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (mDeviceSNCheckBox.Checked)
            {
                mDeviceSNTextBox.ReadOnly = true;

                try
                {
                    mDeviceSNTextBox.Text = ((IDUTInfoService)mParent.GetService(typeof(IDUTInfoService))).SerialNumber;
                }
                catch (Exception)
                {
                    mDeviceSNTextBox.Text = "";
                }
            }
            else
                mDeviceSNTextBox.ReadOnly = false;
        }

        /// <summary>
        /// Same pattern as the model check box, for the firmware revision.
        /// </summary>
        private void mDeviceFWCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (mDeviceFWCheckBox.Checked)
            {
                mDeviceFWTextBox.ReadOnly = true;

                try
                {
                    mDeviceFWTextBox.Text = ((IDUTInfoService)mParent.GetService(typeof(IDUTInfoService))).FWRevision;
                }
                catch (Exception)
                {
                    mDeviceFWTextBox.Text = "";
                }
            }
            else
                mDeviceFWTextBox.ReadOnly = false;
        }

        /// <summary>
        /// Shared by Leave and the parent form's FormClosing, so the file may be written twice in
        /// one session.
        /// </summary>
        private void PadbPropertiesControl_Leave(object sender, EventArgs e)
        {
            WritePadbSettingsToFile();
        }

        private void ReadPadbSettingsFromFile()
        {
            string moduleIdentifier = mParent.ToString();
            // The file sits beside the running executable, for example app.exe.padb.config. All
            // modules of that program share it.
            string configFile = Assembly.GetEntryAssembly().Location + ".padb.config";

            if (File.Exists(configFile))
            {
                // Opened read-only and closed in the finally, so the stream is released even when
                // parsing fails.
                FileStream xmlFile = File.Open(configFile, FileMode.Open, FileAccess.Read);

                try
                {
                    // Check box states are only gathered during the scan and applied after it.
                    // Setting them triggers a device query that overwrites the matching text box,
                    // so this order lets the query win over saved text.
                    bool deviceCheckBox = false;
                    bool deviceSNCheckBox = false;
                    bool deviceFWCheckBox = false;
                    // Text box the current element's content goes into; reset per element, null
                    // for elements handled inline.
                    TextBox settingValue = null;

                    // configure reader to ignore whitespace and comments
                    XmlReaderSettings xmlSettings = new XmlReaderSettings();
                    xmlSettings.IgnoreWhitespace = true;
                    xmlSettings.IgnoreComments = true;

                    XmlReader reader = XmlReader.Create(xmlFile, xmlSettings);

                    // locate beginning of PADB configuration settings for this data bus (module)
                    bool foundPadbXmlTree = reader.ReadToFollowing("CalTestPadb");
                    // If only the module block is absent, nothing is loaded and the designer
                    // defaults remain. Without the CalTestPadb root the reader ends at EOF,
                    // ReadEndElement below throws, and the catch shows the warning.
                    if (foundPadbXmlTree && !reader.ReadToFollowing(moduleIdentifier))
                        return;

                    // Scans the module block one node at a time. It stops at the first end tag met
                    // at this level, which is the module's own closing tag, because each child is
                    // consumed whole.
                    while (!reader.EOF && reader.NodeType != XmlNodeType.EndElement)
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Comment: // skip over comments
                                reader.Read();
                                break;

                            case XmlNodeType.Element: // read element
                                settingValue = null;

                                // The first element seen is the module element itself; stepping
                                // into it puts the reader on its first child.
                                if (reader.LocalName == moduleIdentifier)
                                    reader.ReadStartElement(); // local module name, move on
                                else if (reader.LocalName == "Site")
                                {
                                    reader.ReadStartElement();
                                    string siteValue = reader.ReadContentAsString();

                                    // A saved site that is not in the list falls back to the first
                                    // entry instead of leaving no selection.
                                    if (mSiteComboBox.Items.Contains(siteValue))
                                        mSiteComboBox.SelectedItem = siteValue;
                                    else
                                        mSiteComboBox.SelectedIndex = 0;

                                    reader.ReadEndElement();
                                }
                                else if (reader.LocalName == "DeviceFamily")
                                    settingValue = mDeviceFamilyTextBox;
                                else if (reader.LocalName == "Device")
                                    settingValue = mDeviceTextBox;
                                else if (reader.LocalName == "DeviceCheckBox")
                                {
                                    reader.ReadStartElement();
                                    // Convert.ToBoolean accepts the "True"/"False" strings that
                                    // bool.ToString() writes; any other text throws and ends the
                                    // load in the catch.
                                    deviceCheckBox = Convert.ToBoolean(reader.ReadContentAsString());
                                    reader.ReadEndElement();
                                }
                                else if (reader.LocalName == "DeviceSN")
                                    settingValue = mDeviceSNTextBox;
                                else if (reader.LocalName == "DeviceSNCheckBox")
                                {
                                    reader.ReadStartElement();
                                    deviceSNCheckBox = Convert.ToBoolean(reader.ReadContentAsString());
                                    reader.ReadEndElement();
                                }
                                else if (reader.LocalName == "DeviceFW")
                                    settingValue = mDeviceFWTextBox;
                                else if (reader.LocalName == "DeviceFWCheckBox")
                                {
                                    reader.ReadStartElement();
                                    deviceFWCheckBox = Convert.ToBoolean(reader.ReadContentAsString());
                                    reader.ReadEndElement();
                                }
                                else if (reader.LocalName == "Options")
                                    settingValue = mOptionsTextBox;
                                else if (reader.LocalName == "TestPlan")
                                    settingValue = mTestPlanTextBox;
                                else if (reader.LocalName == "TestSuite")
                                    settingValue = mTestSuiteTextBox;
                                else if (reader.LocalName == "TestStationType")
                                    settingValue = mTestStationTypeTextBox;
                                else if (reader.LocalName == "TestStationName")
                                    settingValue = mTestStationNameTextBox;
                                else if (reader.LocalName == "TestStep")
                                    settingValue = mTestStepTextBox;
                                else if (reader.LocalName == "TestRun")
                                    settingValue = mTestRunTextBox;
                                else if (reader.LocalName == "NotificationEmail")
                                    settingValue = mEmailTextBox;
                                else
                                    throw new Exception(string.Format("Invalid field '{0}' in ConfigData block.", reader.LocalName));

                                // location to store setting value was found, 
                                // store value into field
                                if (settingValue != null)
                                {
                                    // For an empty element such as <Options />,
                                    // ReadContentAsString and ReadEndElement would not match the
                                    // stream. The empty case consumes the single tag and clears
                                    // the field.
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.ReadStartElement();
                                        settingValue.Text = reader.ReadContentAsString();
                                        reader.ReadEndElement();
                                    }
                                    else
                                    {
                                        reader.ReadStartElement(); // leave empty value
                                        settingValue.Text = "";
                                    }
                                }
                                break;

                            default: // skip useless element
                                reader.Read();
                                break;
                        }
                    }

                    // read over terminating element of the module block
                    reader.ReadEndElement();

                    // Setting false and then true forces CheckedChanged to fire even if the box is
                    // already checked. This re-queries the device and replaces the saved text with
                    // current values.
                    if (deviceCheckBox)
                    {
                        mDeviceCheckBox.Checked = false;
                        mDeviceCheckBox.Checked = true;
                    }
                    else
                        mDeviceCheckBox.Checked = false;

                    if (deviceSNCheckBox)
                    {
                        mDeviceSNCheckBox.Checked = false;
                        mDeviceSNCheckBox.Checked = true;
                    }
                    else
                        mDeviceSNCheckBox.Checked = false;

                    if (deviceFWCheckBox)
                    {
                        mDeviceFWCheckBox.Checked = false;
                        mDeviceFWCheckBox.Checked = true;
                    }
                    else
                        mDeviceFWCheckBox.Checked = false;

                }
                catch (Exception)
                {
                    // Every parse, format or unknown-field error ends here. Values loaded before
                    // the error stay in the controls.
                    MessageBox.Show("Your PADB configuration file is corrupted.\nFile Location : " + configFile, "Warning");
                }
                finally
                {
                    xmlFile.Close();
                }
            }
        }

        /// <summary>
        /// Rebuilds only this module's block and keeps other modules' blocks, then replaces the
        /// file contents.
        /// </summary>
        private void WritePadbSettingsToFile()
        {
	        string moduleIdentifier = mParent.ToString();
	        string configFile		= Assembly.GetEntryAssembly().Location + ".padb.config";

            XmlDocument dataBusXmlSettings = new XmlDocument();
            // No resolver, so loading never fetches DTDs or other external resources referenced by
            // the file.
            dataBusXmlSettings.XmlResolver = null;

            // load existing PADB settings if the file exists
            try
            {
                // A missing file, XML that cannot be parsed, or a wrong root all end in the catch,
                // which starts a fresh document.
                dataBusXmlSettings.Load(@"file:///" + configFile);

                // if the file is corrupt, create a new node tree.
                if (dataBusXmlSettings.DocumentElement.Name != "CalTestPadb")
                {
                    // Swaps in an empty document so the catch builds the new root on a clean tree
                    // instead of appending beside the wrong root.
                    dataBusXmlSettings = new XmlDocument();
                    throw new Exception(); // rebuild the node tree below
                }
            }
            catch
            {
                // doesn't exist, make new file
                dataBusXmlSettings.AppendChild(dataBusXmlSettings.CreateElement("CalTestPadb"));

                // The module identifier is used as an element name, so it must be a valid XML
                // name; otherwise CreateElement throws.
                dataBusXmlSettings.DocumentElement.AppendChild(dataBusXmlSettings.CreateElement(moduleIdentifier));
            }

            // locate data bus setting node.  if it doesn't exist, create it.
            XmlNode moduleSettings = dataBusXmlSettings.DocumentElement.SelectSingleNode(moduleIdentifier);

            // Reached when the file is valid but has no block for this module yet.
            if (moduleSettings == null)
            {
                moduleSettings = dataBusXmlSettings.DocumentElement.AppendChild(dataBusXmlSettings.CreateElement(moduleIdentifier));
            }

            // Clears old children so the block holds exactly the elements written below, in the
            // order the reader expects.
            if (moduleSettings.HasChildNodes)
                moduleSettings.RemoveAll();

            // save PADB settings to XML node tree
            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("Site"));
            // Booleans below are stored as "True"/"False", the form ReadPadbSettingsFromFile
            // parses back.
            moduleSettings.LastChild.InnerText = mSiteComboBox.SelectedItem.ToString();

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceFamily"));
            moduleSettings.LastChild.InnerText = mDeviceFamilyTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("Device"));
            moduleSettings.LastChild.InnerText = mDeviceTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceCheckBox"));
            moduleSettings.LastChild.InnerText = mDeviceCheckBox.Checked.ToString();

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceSN"));
            moduleSettings.LastChild.InnerText = mDeviceSNTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceSNCheckBox"));
            moduleSettings.LastChild.InnerText = mDeviceSNCheckBox.Checked.ToString();

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceFW"));
            moduleSettings.LastChild.InnerText = mDeviceFWTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("DeviceFWCheckBox"));
            moduleSettings.LastChild.InnerText = mDeviceFWCheckBox.Checked.ToString();

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("Options"));
            moduleSettings.LastChild.InnerText = mOptionsTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestPlan"));
            moduleSettings.LastChild.InnerText = mTestPlanTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestSuite"));
            moduleSettings.LastChild.InnerText = mTestSuiteTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestStationType"));
            moduleSettings.LastChild.InnerText = mTestStationTypeTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestStationName"));
            moduleSettings.LastChild.InnerText = mTestStationNameTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestStep"));
            moduleSettings.LastChild.InnerText = mTestStepTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("TestRun"));
            moduleSettings.LastChild.InnerText = mTestRunTextBox.Text;

            moduleSettings.AppendChild(dataBusXmlSettings.CreateElement("NotificationEmail"));
            moduleSettings.LastChild.InnerText = mEmailTextBox.Text;

            // The document is written to memory first, so a save that throws, for example on a
            // character that XML cannot hold, leaves the file as it was.
            MemoryStream xmlBuffer = new MemoryStream();

            // The output has no XML declaration, tab indentation and UTF-8 without a byte-order
            // mark.
            XmlWriterSettings xmlFormat = new XmlWriterSettings();
            xmlFormat.OmitXmlDeclaration = true;
            xmlFormat.Indent = true;
            xmlFormat.IndentChars = "\t";
            xmlFormat.Encoding = new UTF8Encoding(false);
            xmlFormat.ConformanceLevel = ConformanceLevel.Document;

            XmlWriter writer = XmlWriter.Create(xmlBuffer, xmlFormat);

            dataBusXmlSettings.Save(writer);
            // Pushes the writer's buffered output into xmlBuffer before its bytes are copied to
            // the file.
            writer.Flush();

            FileStream xmlFile = File.Open(configFile, FileMode.OpenOrCreate);

            // OpenOrCreate keeps old bytes. Without truncation, a shorter new document would leave
            // the tail of the old one after it and break the next load.
            xmlFile.SetLength(0); // clears existing file

            // commit changes to the file
            xmlBuffer.WriteTo(xmlFile);
            // Closing flushes the copied bytes to disk.
            xmlFile.Close();
        }
    }
}
