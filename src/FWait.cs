using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MivaTo
{
    /// <summary>
    /// Modeless "please wait" window: only its caption is used. Callers set Text to the progress
    /// message and call Refresh, so the window is wide enough for a long caption.
    /// </summary>
    public class FWait : System.Windows.Forms.Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;
        #endregion Private Fields

        #region Public Constructors

        public FWait()
        {
            InitializeComponent();
        }

        #endregion Public Constructors

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 0);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FWait";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MivaTo: Loading data. Please wait.....";
            this.ResumeLayout(false);

        }
    }
}
