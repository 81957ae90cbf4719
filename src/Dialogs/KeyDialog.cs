/*
 * Collects an activation key and passes it to the shared Activator instance when OK is clicked or
 * Enter is pressed, since OK is the AcceptButton. Before each call the dialog hooks its own
 * handler onto Activator's ActivationAnswer and re-raises every status through ActivationAnswered,
 * so callers listen to the dialog rather than to Activator.
 */
using System;
using System.Windows.Forms;
using Activator = BelroRio.DataTools.Activation.Activator;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Asks for the activation key and hands Activator's answer on through ActivationAnswered.
    /// The answer may arrive on the activation thread.
    /// </summary>
    public class KeyDialog : Form
    {
        #region CONTROLS

        private Label keyLabel;
        private TextBox keyTextBox;
        private Button okButton;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public event Activator.ActivationAnswerDelegate ActivationAnswered;

        public KeyDialog()
        {
            this.InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing the handler before adding it keeps this dialog subscribed exactly once
                // however often OK is clicked; without it each click would add another handler,
                // and every answer would reach ActivationAnswered once per click.
                Activator.Instance.ActivationAnswer -= Activator_ActivationAnswer;
                Activator.Instance.ActivationAnswer += Activator_ActivationAnswer;
                Activator.Instance.activate(keyTextBox.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void Activator_ActivationAnswer(Activator.ActivationStatus status)
        {
            if (ActivationAnswered != null)
                ActivationAnswered(status);
        }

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
            this.keyLabel = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // keyLabel
            // 
            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new System.Drawing.Point(13, 15);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(120, 13);
            this.keyLabel.TabIndex = 0;
            this.keyLabel.Text = "Introduceti cheia de activare:";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(16, 34);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(256, 20);
            this.keyTextBox.TabIndex = 1;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(104, 66);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // KeyDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.keyLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activare";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
