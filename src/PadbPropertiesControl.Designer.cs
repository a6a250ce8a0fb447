namespace Agilent.Dalvinor.Padb
{
    partial class PadbPropertiesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mDeviceFamilyTextBox = new System.Windows.Forms.TextBox();
            this.mDeviceTextBox = new System.Windows.Forms.TextBox();
            this.mDeviceCheckBox = new System.Windows.Forms.CheckBox();
            this.mDeviceSNTextBox = new System.Windows.Forms.TextBox();
            this.mDeviceSNCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mDeviceFWTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mOptionsTextBox = new System.Windows.Forms.TextBox();
            this.mDeviceFWCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mTestPlanTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mTestSuiteTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mTestStationTypeTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.mTestStationNameTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mTestStepTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mTestRunTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.mSiteComboBox = new System.Windows.Forms.ComboBox();
            this.mEmailTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Device Family";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Device";
            // 
            // mDeviceFamilyTextBox
            // 
            this.mDeviceFamilyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceFamilyTextBox.Location = new System.Drawing.Point(104, 42);
            this.mDeviceFamilyTextBox.Name = "mDeviceFamilyTextBox";
            this.mDeviceFamilyTextBox.Size = new System.Drawing.Size(243, 20);
            this.mDeviceFamilyTextBox.TabIndex = 1;
            this.mDeviceFamilyTextBox.Text = "Family (eg. ESA, PSA, galleon, raven, etc.)";
            // 
            // mDeviceTextBox
            // 
            this.mDeviceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceTextBox.Location = new System.Drawing.Point(104, 68);
            this.mDeviceTextBox.Name = "mDeviceTextBox";
            this.mDeviceTextBox.Size = new System.Drawing.Size(243, 20);
            this.mDeviceTextBox.TabIndex = 2;
            this.mDeviceTextBox.Text = "Model";
            // 
            // mDeviceCheckBox
            // 
            this.mDeviceCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceCheckBox.AutoSize = true;
            this.mDeviceCheckBox.Location = new System.Drawing.Point(353, 70);
            this.mDeviceCheckBox.Name = "mDeviceCheckBox";
            this.mDeviceCheckBox.Size = new System.Drawing.Size(124, 17);
            this.mDeviceCheckBox.TabIndex = 3;
            this.mDeviceCheckBox.Text = "Query device for info";
            this.mDeviceCheckBox.UseVisualStyleBackColor = true;
            this.mDeviceCheckBox.CheckedChanged += new System.EventHandler(this.mDeviceCheckBox_CheckedChanged);
            // 
            // mDeviceSNTextBox
            // 
            this.mDeviceSNTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceSNTextBox.Location = new System.Drawing.Point(104, 95);
            this.mDeviceSNTextBox.Name = "mDeviceSNTextBox";
            this.mDeviceSNTextBox.Size = new System.Drawing.Size(243, 20);
            this.mDeviceSNTextBox.TabIndex = 4;
            this.mDeviceSNTextBox.Text = "Serial Number";
            // 
            // mDeviceSNCheckBox
            // 
            this.mDeviceSNCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceSNCheckBox.AutoSize = true;
            this.mDeviceSNCheckBox.Location = new System.Drawing.Point(353, 97);
            this.mDeviceSNCheckBox.Name = "mDeviceSNCheckBox";
            this.mDeviceSNCheckBox.Size = new System.Drawing.Size(124, 17);
            this.mDeviceSNCheckBox.TabIndex = 5;
            this.mDeviceSNCheckBox.Text = "Query device for info";
            this.mDeviceSNCheckBox.UseVisualStyleBackColor = true;
            this.mDeviceSNCheckBox.CheckedChanged += new System.EventHandler(this.mDeviceSNCheckBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Device SN";
            // 
            // mDeviceFWTextBox
            // 
            this.mDeviceFWTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceFWTextBox.Location = new System.Drawing.Point(104, 122);
            this.mDeviceFWTextBox.Name = "mDeviceFWTextBox";
            this.mDeviceFWTextBox.Size = new System.Drawing.Size(243, 20);
            this.mDeviceFWTextBox.TabIndex = 6;
            this.mDeviceFWTextBox.Text = "FW rev";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Device FW";
            // 
            // mOptionsTextBox
            // 
            this.mOptionsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mOptionsTextBox.Location = new System.Drawing.Point(104, 149);
            this.mOptionsTextBox.Name = "mOptionsTextBox";
            this.mOptionsTextBox.Size = new System.Drawing.Size(243, 20);
            this.mOptionsTextBox.TabIndex = 8;
            this.mOptionsTextBox.Text = "STD";
            // 
            // mDeviceFWCheckBox
            // 
            this.mDeviceFWCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeviceFWCheckBox.AutoSize = true;
            this.mDeviceFWCheckBox.Location = new System.Drawing.Point(353, 124);
            this.mDeviceFWCheckBox.Name = "mDeviceFWCheckBox";
            this.mDeviceFWCheckBox.Size = new System.Drawing.Size(124, 17);
            this.mDeviceFWCheckBox.TabIndex = 7;
            this.mDeviceFWCheckBox.Text = "Query device for info";
            this.mDeviceFWCheckBox.UseVisualStyleBackColor = true;
            this.mDeviceFWCheckBox.CheckedChanged += new System.EventHandler(this.mDeviceFWCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(53, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Options";
            // 
            // mTestPlanTextBox
            // 
            this.mTestPlanTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestPlanTextBox.Location = new System.Drawing.Point(104, 176);
            this.mTestPlanTextBox.Name = "mTestPlanTextBox";
            this.mTestPlanTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestPlanTextBox.TabIndex = 9;
            this.mTestPlanTextBox.Text = "PROD";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 179);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Test Plan";
            // 
            // mTestSuiteTextBox
            // 
            this.mTestSuiteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestSuiteTextBox.Location = new System.Drawing.Point(104, 203);
            this.mTestSuiteTextBox.Name = "mTestSuiteTextBox";
            this.mTestSuiteTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestSuiteTextBox.TabIndex = 10;
            this.mTestSuiteTextBox.Text = "Harness";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 206);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Test Suite";
            // 
            // mTestStationTypeTextBox
            // 
            this.mTestStationTypeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestStationTypeTextBox.Location = new System.Drawing.Point(104, 230);
            this.mTestStationTypeTextBox.Name = "mTestStationTypeTextBox";
            this.mTestStationTypeTextBox.ReadOnly = true;
            this.mTestStationTypeTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestStationTypeTextBox.TabIndex = 11;
            this.mTestStationTypeTextBox.Text = "CalTest Harness";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 233);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Test Station Type";
            // 
            // mTestStationNameTextBox
            // 
            this.mTestStationNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestStationNameTextBox.Location = new System.Drawing.Point(104, 257);
            this.mTestStationNameTextBox.Name = "mTestStationNameTextBox";
            this.mTestStationNameTextBox.ReadOnly = true;
            this.mTestStationNameTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestStationNameTextBox.TabIndex = 12;
            this.mTestStationNameTextBox.Text = "localcomp";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 260);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Test Station Name";
            // 
            // mTestStepTextBox
            // 
            this.mTestStepTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestStepTextBox.Location = new System.Drawing.Point(104, 284);
            this.mTestStepTextBox.Name = "mTestStepTextBox";
            this.mTestStepTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestStepTextBox.TabIndex = 13;
            this.mTestStepTextBox.Text = "ROOM";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(45, 287);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Test Step";
            // 
            // mTestRunTextBox
            // 
            this.mTestRunTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTestRunTextBox.Location = new System.Drawing.Point(104, 311);
            this.mTestRunTextBox.Name = "mTestRunTextBox";
            this.mTestRunTextBox.Size = new System.Drawing.Size(243, 20);
            this.mTestRunTextBox.TabIndex = 14;
            this.mTestRunTextBox.Text = "User Defined";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(45, 314);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Test Run";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(73, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 26;
            this.label12.Text = "Site";
            // 
            // mSiteComboBox
            // 
            this.mSiteComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mSiteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSiteComboBox.FormattingEnabled = true;
            this.mSiteComboBox.Items.AddRange(new object[] {
            "SOCO",
            "AMC"});
            this.mSiteComboBox.Location = new System.Drawing.Point(104, 15);
            this.mSiteComboBox.Name = "mSiteComboBox";
            this.mSiteComboBox.Size = new System.Drawing.Size(243, 21);
            this.mSiteComboBox.TabIndex = 0;
            // 
            // mEmailTextBox
            // 
            this.mEmailTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mEmailTextBox.Location = new System.Drawing.Point(104, 338);
            this.mEmailTextBox.Name = "mEmailTextBox";
            this.mEmailTextBox.Size = new System.Drawing.Size(243, 20);
            this.mEmailTextBox.TabIndex = 27;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 341);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Notification Email";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(353, 338);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 29);
            this.label14.TabIndex = 29;
            this.label14.Text = "Optional Comma-separated list";
            // 
            // PadbPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.mEmailTextBox);
            this.Controls.Add(this.mSiteComboBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.mTestRunTextBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.mTestStepTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.mTestStationNameTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mTestStationTypeTextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mTestSuiteTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mTestPlanTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mDeviceFWCheckBox);
            this.Controls.Add(this.mOptionsTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mDeviceFWTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mDeviceSNCheckBox);
            this.Controls.Add(this.mDeviceSNTextBox);
            this.Controls.Add(this.mDeviceCheckBox);
            this.Controls.Add(this.mDeviceTextBox);
            this.Controls.Add(this.mDeviceFamilyTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PadbPropertiesControl";
            this.Size = new System.Drawing.Size(480, 380);
            this.Leave += new System.EventHandler(this.PadbPropertiesControl_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mDeviceFamilyTextBox;
        private System.Windows.Forms.TextBox mDeviceTextBox;
        private System.Windows.Forms.CheckBox mDeviceCheckBox;
        private System.Windows.Forms.TextBox mDeviceSNTextBox;
        private System.Windows.Forms.CheckBox mDeviceSNCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mDeviceFWTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mOptionsTextBox;
        private System.Windows.Forms.CheckBox mDeviceFWCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mTestPlanTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox mTestSuiteTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox mTestStationTypeTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox mTestStationNameTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox mTestStepTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox mTestRunTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox mSiteComboBox;
        private System.Windows.Forms.TextBox mEmailTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
    }
}
