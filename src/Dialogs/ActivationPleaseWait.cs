/*
 * Shows a small fixed "please wait" window tied to a background worker. A subclass builds its
 * generator and passes it to waitFor, which starts the worker when the window loads. On
 * completion, the window reports the error or opens the folder named by the callback, then closes
 * itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelroRio.DataTools;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// A plain "please wait" window. The generator windows reuse it and wait on their worker
    /// through waitFor.
    /// </summary>
    public class ActivationPleaseWait : Form
    {
        #region CONTROLS

        private Label waitLabel;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ActivationPleaseWait()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Starts the worker when the window loads. When it completes, an error is shown, or else
        /// the folder it names is opened; then the window closes.
        /// </summary>
        protected void waitFor(BackgroundWorker worker, Func<string> resultFolder)
        {
            // The callback is called only after the worker finishes, so it reads the folder name
            // the worker has set by then.
            worker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null) MessageBox.Show("Error: " + e.Error.Message);
                else PathHelper.openFolder(resultFolder());
                this.Close();
            };
            // Deferring the start to Load means the work begins only once the window is shown.
            this.Load += (sender, e) => worker.RunWorkerAsync();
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
        /// With ControlBox off, the window has no close button, so the completion handler is what
        /// closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.waitLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // waitLabel
            // 
            this.waitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waitLabel.Location = new System.Drawing.Point(0, 0);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(284, 81);
            this.waitLabel.TabIndex = 0;
            this.waitLabel.Text = "Va rugam asteptati...";
            this.waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActivationPleaseWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 81);
            this.ControlBox = false;
            this.Controls.Add(this.waitLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ActivationPleaseWait";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Va rugam asteptati";
            this.ResumeLayout(false);
        }
    }
}
