/*
 * Lets the user edit the static FilterClass criteria in a modal dialog. On Load, the controls are
 * filled from FilterClass. Ok first writes the controls to the user settings, then copies the same
 * values back into FilterClass and closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and changes neither FilterClass nor the settings. FilterClass itself decides
 * what an empty or full group means: no flags set, or all three set, lets every VM through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaTo
{
    /// <summary>
    /// Edits the FilterClass criteria. FMain marks every VM tab for reloading after the dialog
    /// closes. With "Save filter" on, the criteria are stored in the settings and restored at the
    /// next start.
    /// </summary>
    public class Filter : System.Windows.Forms.Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private CheckBox cbVirtualMachine;
        private CheckBox cbTemplate;
        private CheckBox cbSRMPlaceholder;
        private GroupBox groupBox2;
        private CheckBox cbPoweredOn;
        private CheckBox cbPoweredOff;
        private CheckBox cbSuspended;
        private GroupBox groupBox3;
        private RadioButton rbVMNameExactly;
        private RadioButton rbVMNameStartsWith;
        private RadioButton rbVMNameContains;
        private TextBox textBoxVMName;
        private GroupBox groupBox4;
        private RadioButton rbNotesExactly;
        private RadioButton rbNotesStartsWith;
        private RadioButton rbNotesContains;
        private TextBox textBoxNotes;
        private GroupBox groupBox5;
        private Label labelDataCenter;
        private TextBox textBoxDataCenter;
        private Label labelCluster;
        private TextBox textBoxCluster;
        private Label labelHost;
        private TextBox textBoxHost;
        private CheckBox cbSaveFilter;
        private Button buttonOK;
        private Button buttonCancel;
        #endregion Private Fields

        #region Public Constructors

        public Filter()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Shows the criteria in use. With no compare mode set, "Contains" is selected, which is
        /// how FilterClass compares then.
        /// </summary>
        private void Filter_Load(object sender, EventArgs e)
        {
            cbVirtualMachine.Checked = FilterClass.VirtualMachine;
            cbTemplate.Checked = FilterClass.Template;
            cbSRMPlaceholder.Checked = FilterClass.SRMPlaceholder;
            cbPoweredOn.Checked = FilterClass.PoweredOn;
            cbPoweredOff.Checked = FilterClass.PoweredOff;
            cbSuspended.Checked = FilterClass.Suspended;
            // The three radio buttons share groupBox3, so checking one unchecks the others. If
            // both Exactly and StartsWith were true, the assignment on the next line leaves only
            // StartsWith checked.
            rbVMNameExactly.Checked = FilterClass.VMNameExactly;
            rbVMNameStartsWith.Checked = FilterClass.VMNameStartsWith;
            // Contains is derived from the other two modes, not read from
            // FilterClass.VMNameContains, so a stored Contains flag has no effect here.
            rbVMNameContains.Checked = !FilterClass.VMNameExactly && !FilterClass.VMNameStartsWith;
            textBoxVMName.Text = FilterClass.VMName;
            rbNotesExactly.Checked = FilterClass.NotesExactly;
            rbNotesStartsWith.Checked = FilterClass.NotesStartsWith;
            rbNotesContains.Checked = !FilterClass.NotesExactly && !FilterClass.NotesStartsWith;
            textBoxNotes.Text = FilterClass.Notes;
            textBoxDataCenter.Text = FilterClass.DataCenter;
            textBoxCluster.Text = FilterClass.Cluster;
            textBoxHost.Text = FilterClass.Host;
            cbSaveFilter.Checked = FilterClass.SaveFilter;
        }

        #endregion Private Methods

        /// <summary>
        /// FSaveFilter is always written, so turning "Save filter" off stops the restore at the
        /// next start; the criteria are written only while it is on.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Settings are written before FilterClass is updated, but both get the same control
            // values, so FilterClass after Ok matches what a restart restores when saving is on.
            MivaTo.Properties.Settings.Default.FSaveFilter = cbSaveFilter.Checked;
            if (cbSaveFilter.Checked)
            {
                MivaTo.Properties.Settings.Default.FVirtualMachine = cbVirtualMachine.Checked;
                MivaTo.Properties.Settings.Default.FTemplate = cbTemplate.Checked;
                MivaTo.Properties.Settings.Default.FSRMPlaceholder = cbSRMPlaceholder.Checked;
                MivaTo.Properties.Settings.Default.FPoweredOn = cbPoweredOn.Checked;
                MivaTo.Properties.Settings.Default.FPoweredOff = cbPoweredOff.Checked;
                MivaTo.Properties.Settings.Default.FSuspended = cbSuspended.Checked;
                MivaTo.Properties.Settings.Default.FVMNameExactly = rbVMNameExactly.Checked;
                MivaTo.Properties.Settings.Default.FVMNameStartsWith = rbVMNameStartsWith.Checked;
                MivaTo.Properties.Settings.Default.FVMNameContains = rbVMNameContains.Checked;
                MivaTo.Properties.Settings.Default.FVMName = textBoxVMName.Text;
                MivaTo.Properties.Settings.Default.FNotesExactly = rbNotesExactly.Checked;
                MivaTo.Properties.Settings.Default.FNotesStartsWith = rbNotesStartsWith.Checked;
                MivaTo.Properties.Settings.Default.FNotesContains = rbNotesContains.Checked;
                MivaTo.Properties.Settings.Default.FNotes = textBoxNotes.Text;
                // Only the location names are trimmed, because FilterClass compares them whole.
                // The VM name and notes text keep their spaces: with Contains, "web " matches "web
                // 01" but not "web-01".
                MivaTo.Properties.Settings.Default.FDataCenter = textBoxDataCenter.Text.Trim();
                MivaTo.Properties.Settings.Default.FCluster = textBoxCluster.Text.Trim();
                MivaTo.Properties.Settings.Default.FHost = textBoxHost.Text.Trim();
            }
            // Save runs even when saving is off, so the cleared FSaveFilter is persisted and
            // earlier stored criteria are left in place but unused.
            MivaTo.Properties.Settings.Default.Save();

            FilterClass.VirtualMachine = cbVirtualMachine.Checked;
            FilterClass.Template = cbTemplate.Checked;
            FilterClass.SRMPlaceholder = cbSRMPlaceholder.Checked;
            FilterClass.PoweredOn = cbPoweredOn.Checked;
            FilterClass.PoweredOff = cbPoweredOff.Checked;
            FilterClass.Suspended = cbSuspended.Checked;
            FilterClass.VMNameExactly = rbVMNameExactly.Checked;
            FilterClass.VMNameStartsWith = rbVMNameStartsWith.Checked;
            FilterClass.VMNameContains = rbVMNameContains.Checked;
            // An empty name text turns the name criterion off whatever mode is chosen, because
            // DisplayVMName returns true before comparing.
            FilterClass.VMName = textBoxVMName.Text;
            FilterClass.NotesExactly = rbNotesExactly.Checked;
            FilterClass.NotesStartsWith = rbNotesStartsWith.Checked;
            FilterClass.NotesContains = rbNotesContains.Checked;
            FilterClass.Notes = textBoxNotes.Text;
            FilterClass.DataCenter = textBoxDataCenter.Text.Trim();
            FilterClass.Cluster = textBoxCluster.Text.Trim();
            FilterClass.Host = textBoxHost.Text.Trim();
            // Kept in FilterClass so the next Load shows the checkbox as the user left it.
            FilterClass.SaveFilter = cbSaveFilter.Checked;
            // The result is set before Close so the caller's ShowDialog returns OK, which is how
            // it knows to reload the VM tabs.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied here; FilterClass and the settings keep their earlier values. Esc
            // also ends up here, because the form's CancelButton is this button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the layout, this wires Load to Filter_Load and the two Click handlers,
        /// and makes Enter press Ok through AcceptButton. Layout is suspended on every group box
        /// until all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbVirtualMachine = new System.Windows.Forms.CheckBox();
            this.cbTemplate = new System.Windows.Forms.CheckBox();
            this.cbSRMPlaceholder = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbPoweredOn = new System.Windows.Forms.CheckBox();
            this.cbPoweredOff = new System.Windows.Forms.CheckBox();
            this.cbSuspended = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbVMNameExactly = new System.Windows.Forms.RadioButton();
            this.rbVMNameStartsWith = new System.Windows.Forms.RadioButton();
            this.rbVMNameContains = new System.Windows.Forms.RadioButton();
            this.textBoxVMName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbNotesExactly = new System.Windows.Forms.RadioButton();
            this.rbNotesStartsWith = new System.Windows.Forms.RadioButton();
            this.rbNotesContains = new System.Windows.Forms.RadioButton();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labelDataCenter = new System.Windows.Forms.Label();
            this.textBoxDataCenter = new System.Windows.Forms.TextBox();
            this.labelCluster = new System.Windows.Forms.Label();
            this.textBoxCluster = new System.Windows.Forms.TextBox();
            this.labelHost = new System.Windows.Forms.Label();
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.cbSaveFilter = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbVirtualMachine);
            this.groupBox1.Controls.Add(this.cbTemplate);
            this.groupBox1.Controls.Add(this.cbSRMPlaceholder);
            this.groupBox1.Location = new System.Drawing.Point(19, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Show only ";
            // 
            // cbVirtualMachine
            // 
            this.cbVirtualMachine.AutoSize = true;
            this.cbVirtualMachine.Location = new System.Drawing.Point(12, 20);
            this.cbVirtualMachine.Name = "cbVirtualMachine";
            this.cbVirtualMachine.Size = new System.Drawing.Size(120, 17);
            this.cbVirtualMachine.TabIndex = 0;
            this.cbVirtualMachine.Text = "Virtual machines";
            this.cbVirtualMachine.UseVisualStyleBackColor = true;
            // 
            // cbTemplate
            // 
            this.cbTemplate.AutoSize = true;
            this.cbTemplate.Location = new System.Drawing.Point(130, 20);
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.Size = new System.Drawing.Size(80, 17);
            this.cbTemplate.TabIndex = 1;
            this.cbTemplate.Text = "Templates";
            this.cbTemplate.UseVisualStyleBackColor = true;
            // 
            // cbSRMPlaceholder
            // 
            this.cbSRMPlaceholder.AutoSize = true;
            this.cbSRMPlaceholder.Location = new System.Drawing.Point(220, 20);
            this.cbSRMPlaceholder.Name = "cbSRMPlaceholder";
            this.cbSRMPlaceholder.Size = new System.Drawing.Size(110, 17);
            this.cbSRMPlaceholder.TabIndex = 2;
            this.cbSRMPlaceholder.Text = "SRM placeholders";
            this.cbSRMPlaceholder.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbPoweredOn);
            this.groupBox2.Controls.Add(this.cbPoweredOff);
            this.groupBox2.Controls.Add(this.cbSuspended);
            this.groupBox2.Location = new System.Drawing.Point(19, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(341, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Power state ";
            // 
            // cbPoweredOn
            // 
            this.cbPoweredOn.AutoSize = true;
            this.cbPoweredOn.Location = new System.Drawing.Point(12, 20);
            this.cbPoweredOn.Name = "cbPoweredOn";
            this.cbPoweredOn.Size = new System.Drawing.Size(80, 17);
            this.cbPoweredOn.TabIndex = 0;
            this.cbPoweredOn.Text = "Powered on";
            this.cbPoweredOn.UseVisualStyleBackColor = true;
            // 
            // cbPoweredOff
            // 
            this.cbPoweredOff.AutoSize = true;
            this.cbPoweredOff.Location = new System.Drawing.Point(130, 20);
            this.cbPoweredOff.Name = "cbPoweredOff";
            this.cbPoweredOff.Size = new System.Drawing.Size(80, 17);
            this.cbPoweredOff.TabIndex = 1;
            this.cbPoweredOff.Text = "Powered off";
            this.cbPoweredOff.UseVisualStyleBackColor = true;
            // 
            // cbSuspended
            // 
            this.cbSuspended.AutoSize = true;
            this.cbSuspended.Location = new System.Drawing.Point(220, 20);
            this.cbSuspended.Name = "cbSuspended";
            this.cbSuspended.Size = new System.Drawing.Size(80, 17);
            this.cbSuspended.TabIndex = 2;
            this.cbSuspended.Text = "Suspended";
            this.cbSuspended.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbVMNameExactly);
            this.groupBox3.Controls.Add(this.rbVMNameStartsWith);
            this.groupBox3.Controls.Add(this.rbVMNameContains);
            this.groupBox3.Controls.Add(this.textBoxVMName);
            this.groupBox3.Location = new System.Drawing.Point(19, 125);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(341, 75);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " VM name ";
            // 
            // rbVMNameExactly
            // 
            this.rbVMNameExactly.AutoSize = true;
            this.rbVMNameExactly.Location = new System.Drawing.Point(12, 20);
            this.rbVMNameExactly.Name = "rbVMNameExactly";
            this.rbVMNameExactly.Size = new System.Drawing.Size(80, 17);
            this.rbVMNameExactly.TabIndex = 0;
            this.rbVMNameExactly.Text = "Exactly";
            this.rbVMNameExactly.UseVisualStyleBackColor = true;
            // 
            // rbVMNameStartsWith
            // 
            this.rbVMNameStartsWith.AutoSize = true;
            this.rbVMNameStartsWith.Location = new System.Drawing.Point(130, 20);
            this.rbVMNameStartsWith.Name = "rbVMNameStartsWith";
            this.rbVMNameStartsWith.Size = new System.Drawing.Size(80, 17);
            this.rbVMNameStartsWith.TabIndex = 1;
            this.rbVMNameStartsWith.Text = "Starts with";
            this.rbVMNameStartsWith.UseVisualStyleBackColor = true;
            // 
            // rbVMNameContains
            // 
            this.rbVMNameContains.AutoSize = true;
            this.rbVMNameContains.Location = new System.Drawing.Point(220, 20);
            this.rbVMNameContains.Name = "rbVMNameContains";
            this.rbVMNameContains.Size = new System.Drawing.Size(80, 17);
            this.rbVMNameContains.TabIndex = 2;
            this.rbVMNameContains.Text = "Contains";
            this.rbVMNameContains.UseVisualStyleBackColor = true;
            // 
            // textBoxVMName
            // 
            this.textBoxVMName.Location = new System.Drawing.Point(12, 45);
            this.textBoxVMName.Name = "textBoxVMName";
            this.textBoxVMName.Size = new System.Drawing.Size(317, 20);
            this.textBoxVMName.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbNotesExactly);
            this.groupBox4.Controls.Add(this.rbNotesStartsWith);
            this.groupBox4.Controls.Add(this.rbNotesContains);
            this.groupBox4.Controls.Add(this.textBoxNotes);
            this.groupBox4.Location = new System.Drawing.Point(19, 206);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(341, 75);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " Notes ";
            // 
            // rbNotesExactly
            // 
            this.rbNotesExactly.AutoSize = true;
            this.rbNotesExactly.Location = new System.Drawing.Point(12, 20);
            this.rbNotesExactly.Name = "rbNotesExactly";
            this.rbNotesExactly.Size = new System.Drawing.Size(80, 17);
            this.rbNotesExactly.TabIndex = 0;
            this.rbNotesExactly.Text = "Exactly";
            this.rbNotesExactly.UseVisualStyleBackColor = true;
            // 
            // rbNotesStartsWith
            // 
            this.rbNotesStartsWith.AutoSize = true;
            this.rbNotesStartsWith.Location = new System.Drawing.Point(130, 20);
            this.rbNotesStartsWith.Name = "rbNotesStartsWith";
            this.rbNotesStartsWith.Size = new System.Drawing.Size(80, 17);
            this.rbNotesStartsWith.TabIndex = 1;
            this.rbNotesStartsWith.Text = "Starts with";
            this.rbNotesStartsWith.UseVisualStyleBackColor = true;
            // 
            // rbNotesContains
            // 
            this.rbNotesContains.AutoSize = true;
            this.rbNotesContains.Location = new System.Drawing.Point(220, 20);
            this.rbNotesContains.Name = "rbNotesContains";
            this.rbNotesContains.Size = new System.Drawing.Size(80, 17);
            this.rbNotesContains.TabIndex = 2;
            this.rbNotesContains.Text = "Contains";
            this.rbNotesContains.UseVisualStyleBackColor = true;
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.Location = new System.Drawing.Point(12, 45);
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.Size = new System.Drawing.Size(317, 20);
            this.textBoxNotes.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelDataCenter);
            this.groupBox5.Controls.Add(this.textBoxDataCenter);
            this.groupBox5.Controls.Add(this.labelCluster);
            this.groupBox5.Controls.Add(this.textBoxCluster);
            this.groupBox5.Controls.Add(this.labelHost);
            this.groupBox5.Controls.Add(this.textBoxHost);
            this.groupBox5.Location = new System.Drawing.Point(19, 287);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(341, 100);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " Location (exact name) ";
            // 
            // labelDataCenter
            // 
            this.labelDataCenter.AutoSize = true;
            this.labelDataCenter.Location = new System.Drawing.Point(12, 22);
            this.labelDataCenter.Name = "labelDataCenter";
            this.labelDataCenter.Size = new System.Drawing.Size(60, 13);
            this.labelDataCenter.TabIndex = 0;
            this.labelDataCenter.Text = "Datacenter:";
            // 
            // textBoxDataCenter
            // 
            this.textBoxDataCenter.Location = new System.Drawing.Point(90, 19);
            this.textBoxDataCenter.Name = "textBoxDataCenter";
            this.textBoxDataCenter.Size = new System.Drawing.Size(239, 20);
            this.textBoxDataCenter.TabIndex = 1;
            // 
            // labelCluster
            // 
            this.labelCluster.AutoSize = true;
            this.labelCluster.Location = new System.Drawing.Point(12, 48);
            this.labelCluster.Name = "labelCluster";
            this.labelCluster.Size = new System.Drawing.Size(60, 13);
            this.labelCluster.TabIndex = 2;
            this.labelCluster.Text = "Cluster:";
            // 
            // textBoxCluster
            // 
            this.textBoxCluster.Location = new System.Drawing.Point(90, 45);
            this.textBoxCluster.Name = "textBoxCluster";
            this.textBoxCluster.Size = new System.Drawing.Size(239, 20);
            this.textBoxCluster.TabIndex = 3;
            // 
            // labelHost
            // 
            this.labelHost.AutoSize = true;
            this.labelHost.Location = new System.Drawing.Point(12, 74);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(60, 13);
            this.labelHost.TabIndex = 4;
            this.labelHost.Text = "Host:";
            // 
            // textBoxHost
            // 
            this.textBoxHost.Location = new System.Drawing.Point(90, 71);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(239, 20);
            this.textBoxHost.TabIndex = 5;
            // 
            // cbSaveFilter
            // 
            this.cbSaveFilter.AutoSize = true;
            this.cbSaveFilter.Location = new System.Drawing.Point(19, 398);
            this.cbSaveFilter.Name = "cbSaveFilter";
            this.cbSaveFilter.Size = new System.Drawing.Size(80, 17);
            this.cbSaveFilter.TabIndex = 5;
            this.cbSaveFilter.Text = "Save filter";
            this.cbSaveFilter.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(204, 394);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "&Ok";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(285, 394);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Filter
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(383, 432);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbSaveFilter);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Filter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MivaTo Filter";
            this.Load += new System.EventHandler(this.Filter_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
