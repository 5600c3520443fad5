/*
 * Shows a dialog that mirrors the static PreferencesClass switches in check boxes and a minute
 * count. When the form loads, the controls take the current values. OK writes them to the
 * application settings, saves those, and only then copies them into PreferencesClass before
 * closing with DialogResult.OK. Cancel and the Escape key close the form without touching either
 * store.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaTo
{
    /// <summary>
    /// Edits the PreferencesClass switches. FMain compares the values before and after the dialog
    /// to decide whether the inventory must be loaded again.
    /// </summary>
    public class FPreferences : System.Windows.Forms.Form
    {
        #region Private Fields

        /// <summary>
        /// Dispose releases this container only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CheckBox cbShowFolder;
        private CheckBox cbShowAppName;
        private CheckBox cbExcludeAnnotations;
        private CheckBox cbExcludeTags;
        private CheckBox cbGetFriendlyNames;
        private CheckBox cbGetFileInfo;
        private CheckBox cbAutoRefresh;
        private NumericUpDown numAutoRefreshInterval;
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;
        #endregion Private Fields

        #region Public Constructors

        public FPreferences()
        {
            // Builds the controls and attaches the Load handler; the designer's interval of 10 is
            // replaced once Load runs.
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Shows the values in use, as FHealthCheckProperties does.
        /// </summary>
        private void FPreferences_Load(object sender, EventArgs e)
        {
            // Each control is set from PreferencesClass, so the dialog opens with the values
            // currently in force.
            cbShowFolder.Checked = PreferencesClass.vInfoShowFolder;
            cbShowAppName.Checked = PreferencesClass.vInfoShowAppName;
            cbExcludeAnnotations.Checked = PreferencesClass.ExcludeAnnotations;
            cbExcludeTags.Checked = PreferencesClass.ExcludeTags;
            cbGetFriendlyNames.Checked = PreferencesClass.GetFriendlyNames;
            cbGetFileInfo.Checked = PreferencesClass.GetFileInfo;
            cbAutoRefresh.Checked = PreferencesClass.AutoRefresh;
            // The interval counts KeepAliveTimer ticks, one a minute; it must lie in 1..1440.
            numAutoRefreshInterval.Value = PreferencesClass.AutoRefreshInterval;
        }

        #endregion Private Methods

        /// <summary>
        /// Saves first, then updates PreferencesClass, as FHealthCheckProperties does.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            MivaTo.Properties.Settings.Default.vInfoShowFolder = cbShowFolder.Checked;
            MivaTo.Properties.Settings.Default.vInfoShowAppName = cbShowAppName.Checked;
            MivaTo.Properties.Settings.Default.ExcludeAnnotations = cbExcludeAnnotations.Checked;
            MivaTo.Properties.Settings.Default.ExcludeTags = cbExcludeTags.Checked;
            MivaTo.Properties.Settings.Default.GetFriendlyNames = cbGetFriendlyNames.Checked;
            MivaTo.Properties.Settings.Default.GetFileInfo = cbGetFileInfo.Checked;
            MivaTo.Properties.Settings.Default.AutoRefresh = cbAutoRefresh.Checked;
            // The box keeps its value within 1..1440, so the cast to int cannot overflow.
            MivaTo.Properties.Settings.Default.AutoRefreshInterval = (int)numAutoRefreshInterval.Value;
            // If Save throws, PreferencesClass has not been touched yet and the form stays open,
            // so the two stores still agree.
            MivaTo.Properties.Settings.Default.Save();

            PreferencesClass.vInfoShowFolder = cbShowFolder.Checked;
            PreferencesClass.vInfoShowAppName = cbShowAppName.Checked;
            PreferencesClass.ExcludeAnnotations = cbExcludeAnnotations.Checked;
            PreferencesClass.ExcludeTags = cbExcludeTags.Checked;
            PreferencesClass.GetFriendlyNames = cbGetFriendlyNames.Checked;
            PreferencesClass.GetFileInfo = cbGetFileInfo.Checked;
            PreferencesClass.AutoRefresh = cbAutoRefresh.Checked;
            PreferencesClass.AutoRefreshInterval = (int)numAutoRefreshInterval.Value;
            // The caller reads OK to learn that the new values are already in place.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Neither the settings nor PreferencesClass change here; Escape reaches this handler
            // through CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on an explicit Dispose, not when a finalizer calls
            // this.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code: AcceptButton makes Enter run buttonOK_Click, and the Load handler
        /// is attached last.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbShowFolder = new System.Windows.Forms.CheckBox();
            this.cbShowAppName = new System.Windows.Forms.CheckBox();
            this.cbExcludeAnnotations = new System.Windows.Forms.CheckBox();
            this.cbExcludeTags = new System.Windows.Forms.CheckBox();
            this.cbGetFriendlyNames = new System.Windows.Forms.CheckBox();
            this.cbGetFileInfo = new System.Windows.Forms.CheckBox();
            this.cbAutoRefresh = new System.Windows.Forms.CheckBox();
            this.numAutoRefreshInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoRefreshInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbShowFolder);
            this.groupBox1.Controls.Add(this.cbShowAppName);
            this.groupBox1.Controls.Add(this.cbExcludeAnnotations);
            this.groupBox1.Controls.Add(this.cbExcludeTags);
            this.groupBox1.Controls.Add(this.cbGetFriendlyNames);
            this.groupBox1.Controls.Add(this.cbGetFileInfo);
            this.groupBox1.Controls.Add(this.cbAutoRefresh);
            this.groupBox1.Controls.Add(this.numAutoRefreshInterval);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(19, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Preferences ";
            // 
            // cbShowFolder
            // 
            this.cbShowFolder.AutoSize = true;
            this.cbShowFolder.Location = new System.Drawing.Point(12, 20);
            this.cbShowFolder.Name = "cbShowFolder";
            this.cbShowFolder.Size = new System.Drawing.Size(160, 17);
            this.cbShowFolder.TabIndex = 0;
            this.cbShowFolder.Text = "Show the VM folder in vInfo";
            this.cbShowFolder.UseVisualStyleBackColor = true;
            // 
            // cbShowAppName
            // 
            this.cbShowAppName.AutoSize = true;
            this.cbShowAppName.Location = new System.Drawing.Point(12, 43);
            this.cbShowAppName.Name = "cbShowAppName";
            this.cbShowAppName.Size = new System.Drawing.Size(160, 17);
            this.cbShowAppName.TabIndex = 1;
            this.cbShowAppName.Text = "Show the vApp name in vInfo";
            this.cbShowAppName.UseVisualStyleBackColor = true;
            // 
            // cbExcludeAnnotations
            // 
            this.cbExcludeAnnotations.AutoSize = true;
            this.cbExcludeAnnotations.Location = new System.Drawing.Point(12, 66);
            this.cbExcludeAnnotations.Name = "cbExcludeAnnotations";
            this.cbExcludeAnnotations.Size = new System.Drawing.Size(200, 17);
            this.cbExcludeAnnotations.TabIndex = 2;
            this.cbExcludeAnnotations.Text = "Exclude notes and custom annotations";
            this.cbExcludeAnnotations.UseVisualStyleBackColor = true;
            // 
            // cbExcludeTags
            // 
            this.cbExcludeTags.AutoSize = true;
            this.cbExcludeTags.Location = new System.Drawing.Point(12, 89);
            this.cbExcludeTags.Name = "cbExcludeTags";
            this.cbExcludeTags.Size = new System.Drawing.Size(90, 17);
            this.cbExcludeTags.TabIndex = 3;
            this.cbExcludeTags.Text = "Exclude tags";
            this.cbExcludeTags.UseVisualStyleBackColor = true;
            // 
            // cbGetFriendlyNames
            // 
            this.cbGetFriendlyNames.AutoSize = true;
            this.cbGetFriendlyNames.Location = new System.Drawing.Point(12, 112);
            this.cbGetFriendlyNames.Name = "cbGetFriendlyNames";
            this.cbGetFriendlyNames.Size = new System.Drawing.Size(200, 17);
            this.cbGetFriendlyNames.TabIndex = 4;
            this.cbGetFriendlyNames.Text = "Show friendly datastore path names";
            this.cbGetFriendlyNames.UseVisualStyleBackColor = true;
            // 
            // cbGetFileInfo
            // 
            this.cbGetFileInfo.AutoSize = true;
            this.cbGetFileInfo.Location = new System.Drawing.Point(12, 135);
            this.cbGetFileInfo.Name = "cbGetFileInfo";
            this.cbGetFileInfo.Size = new System.Drawing.Size(200, 17);
            this.cbGetFileInfo.TabIndex = 5;
            this.cbGetFileInfo.Text = "Get the file information of the datastores";
            this.cbGetFileInfo.UseVisualStyleBackColor = true;
            // 
            // cbAutoRefresh
            // 
            this.cbAutoRefresh.AutoSize = true;
            this.cbAutoRefresh.Location = new System.Drawing.Point(12, 167);
            this.cbAutoRefresh.Name = "cbAutoRefresh";
            this.cbAutoRefresh.Size = new System.Drawing.Size(150, 17);
            this.cbAutoRefresh.TabIndex = 6;
            this.cbAutoRefresh.Text = "Refresh the data every";
            this.cbAutoRefresh.UseVisualStyleBackColor = true;
            // 
            // numAutoRefreshInterval
            // 
            this.numAutoRefreshInterval.Location = new System.Drawing.Point(200, 166);
            this.numAutoRefreshInterval.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numAutoRefreshInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAutoRefreshInterval.Name = "numAutoRefreshInterval";
            this.numAutoRefreshInterval.Size = new System.Drawing.Size(50, 20);
            this.numAutoRefreshInterval.TabIndex = 7;
            this.numAutoRefreshInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Arrows on the left as in FHealthCheckProperties; Mono hides right-aligned text
            // beside arrows on the right.
            this.numAutoRefreshInterval.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.numAutoRefreshInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(256, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "minutes";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(204, 228);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(285, 228);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FPreferences
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(383, 266);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MivaTo Preferences";
            this.Load += new System.EventHandler(this.FPreferences_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAutoRefreshInterval)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
