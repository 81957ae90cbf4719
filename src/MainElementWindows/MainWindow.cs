/*
 * Each button handler only forwards to the shared WindowManager instance, which owns the creator
 * windows; this form keeps no state of its own and creates none of those windows itself.
 */
using System;
using System.Windows.Forms;

namespace BelroRio.MainElementWindows
{
    /// <summary>
    /// The first window after the startup gate: one button per creator, each opened through the
    /// WindowManager so that a second click brings the open window forward.
    /// </summary>
    public class MainWindow : Form
    {
        #region CONTROLS

        private Button ecusonButton;
        private Button etichetaButton;
        private Button orarButton;
        private Button plansaButton;
        private Label titleLabel;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void ecusonButton_Click(object sender, EventArgs e)
        {
            WindowManager.getInstance().showEcusonCreator();
        }

        private void etichetaButton_Click(object sender, EventArgs e)
        {
            WindowManager.getInstance().showEtichetaCreator();
        }

        private void orarButton_Click(object sender, EventArgs e)
        {
            WindowManager.getInstance().showOrarCreator();
        }

        private void plansaButton_Click(object sender, EventArgs e)
        {
            WindowManager.getInstance().showPlansaCreator();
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
        /// Lays out the title and four 200 by 30 buttons, stacked 40 pixels apart from y 40. Unlike
        /// the creator windows, MinimizeBox keeps its default here, so this window can be
        /// minimized, while MaximizeBox and the fixed border keep its size.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.ecusonButton = new System.Windows.Forms.Button();
            this.etichetaButton = new System.Windows.Forms.Button();
            this.orarButton = new System.Windows.Forms.Button();
            this.plansaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(13, 15);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(150, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Alegeti ce doriti sa creati:";
            // 
            // ecusonButton
            // 
            this.ecusonButton.Location = new System.Drawing.Point(16, 40);
            this.ecusonButton.Name = "ecusonButton";
            this.ecusonButton.Size = new System.Drawing.Size(200, 30);
            this.ecusonButton.TabIndex = 1;
            this.ecusonButton.Text = "Ecusoane";
            this.ecusonButton.UseVisualStyleBackColor = true;
            this.ecusonButton.Click += new System.EventHandler(this.ecusonButton_Click);
            // 
            // etichetaButton
            // 
            this.etichetaButton.Location = new System.Drawing.Point(16, 80);
            this.etichetaButton.Name = "etichetaButton";
            this.etichetaButton.Size = new System.Drawing.Size(200, 30);
            this.etichetaButton.TabIndex = 2;
            this.etichetaButton.Text = "Eticheta usa clasei";
            this.etichetaButton.UseVisualStyleBackColor = true;
            this.etichetaButton.Click += new System.EventHandler(this.etichetaButton_Click);
            // 
            // orarButton
            // 
            this.orarButton.Location = new System.Drawing.Point(16, 120);
            this.orarButton.Name = "orarButton";
            this.orarButton.Size = new System.Drawing.Size(200, 30);
            this.orarButton.TabIndex = 3;
            this.orarButton.Text = "Orar";
            this.orarButton.UseVisualStyleBackColor = true;
            this.orarButton.Click += new System.EventHandler(this.orarButton_Click);
            // 
            // plansaButton
            // 
            this.plansaButton.Location = new System.Drawing.Point(16, 160);
            this.plansaButton.Name = "plansaButton";
            this.plansaButton.Size = new System.Drawing.Size(200, 30);
            this.plansaButton.TabIndex = 4;
            this.plansaButton.Text = "Planse";
            this.plansaButton.UseVisualStyleBackColor = true;
            this.plansaButton.Click += new System.EventHandler(this.plansaButton_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 206);
            this.Controls.Add(this.plansaButton);
            this.Controls.Add(this.orarButton);
            this.Controls.Add(this.etichetaButton);
            this.Controls.Add(this.ecusonButton);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BelroRio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
