/*
 * When Genereaza is clicked, the current texts and theme choice are copied into a new
 * EtichetaGenerator, which runs as a BackgroundWorker. RunWorkerAsync is called from the UI
 * thread, so RunWorkerCompleted is raised back on it, and the handler can show a message box or
 * close the form directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BelroRio.DataTools;
using BelroRio.Generators;

namespace BelroRio.MainElementWindows
{
    /// <summary>
    /// Collects the class name, the teacher's title and name and the theme for the classroom door
    /// label, then generates it and opens its folder.
    /// </summary>
    public class EtichetaCreator : Form
    {
        #region CONTROLS

        private Label classNameLabel;
        private TextBox classNameTextBox;
        private Label teacherTitleLabel;
        private ComboBox teacherTitleBox;
        private Label teacherNameLabel;
        private TextBox teacherNameTextBox;
        private Label label2;
        private ComboBox themeBox;
        private Button generateBtn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region PRIVATE FIELDS

        /// <summary>
        /// Holds the generator of the latest click so the completion handler can read its
        /// imageLocation; each click replaces it.
        /// </summary>
        EtichetaGenerator etichetaGenerator;

        #endregion
        public EtichetaCreator()
        {
            this.InitializeComponent();
        }

        private void generateBtn_Click(object sender, EventArgs e)
        {
            // Unselected drop-downs pass through as they are: teacherTitleBox.Text is empty,
            // themeBox.SelectedIndex is -1 and its SelectedItem is null. Picking "ALBINA" passes
            // index 1 and "ALBINA", while the blank first entry gives 0 and an empty string.
            etichetaGenerator = new EtichetaGenerator(classNameTextBox.Text, teacherTitleBox.Text, teacherNameTextBox.Text,
                themeBox.SelectedIndex, themeBox.SelectedItem as string);
            etichetaGenerator.RunWorkerCompleted += EtichetaGenerator_RunWorkerCompleted;
            etichetaGenerator.RunWorkerAsync();
        }

        private void EtichetaGenerator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error the window stays open, so the user can change the texts and try again.
            if (e.Error != null)
            {
                MessageBox.Show("Error: " + e.Error.Message);
                return;
            }
            PathHelper.openFolder(etichetaGenerator.imageLocation.FullName);
            this.Close();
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
            this.classNameLabel = new System.Windows.Forms.Label();
            this.classNameTextBox = new System.Windows.Forms.TextBox();
            this.teacherTitleLabel = new System.Windows.Forms.Label();
            this.teacherTitleBox = new System.Windows.Forms.ComboBox();
            this.teacherNameLabel = new System.Windows.Forms.Label();
            this.teacherNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.themeBox = new System.Windows.Forms.ComboBox();
            this.generateBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // classNameLabel
            // 
            this.classNameLabel.AutoSize = true;
            this.classNameLabel.Location = new System.Drawing.Point(13, 15);
            this.classNameLabel.Name = "classNameLabel";
            this.classNameLabel.Size = new System.Drawing.Size(73, 13);
            this.classNameLabel.TabIndex = 0;
            this.classNameLabel.Text = "Numele clasei";
            // 
            // classNameTextBox
            // 
            this.classNameTextBox.Location = new System.Drawing.Point(16, 31);
            this.classNameTextBox.Name = "classNameTextBox";
            this.classNameTextBox.Size = new System.Drawing.Size(256, 20);
            this.classNameTextBox.TabIndex = 1;
            // 
            // teacherTitleLabel
            // 
            this.teacherTitleLabel.AutoSize = true;
            this.teacherTitleLabel.Location = new System.Drawing.Point(13, 62);
            this.teacherTitleLabel.Name = "teacherTitleLabel";
            this.teacherTitleLabel.Size = new System.Drawing.Size(27, 13);
            this.teacherTitleLabel.TabIndex = 2;
            this.teacherTitleLabel.Text = "Titlu";
            // 
            // teacherTitleBox
            // 
            this.teacherTitleBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.teacherTitleBox.FormattingEnabled = true;
            this.teacherTitleBox.Items.AddRange(new object[] {
            "Doamna",
            "Domnul"});
            this.teacherTitleBox.Location = new System.Drawing.Point(16, 78);
            this.teacherTitleBox.Name = "teacherTitleBox";
            this.teacherTitleBox.Size = new System.Drawing.Size(121, 21);
            this.teacherTitleBox.TabIndex = 3;
            // 
            // teacherNameLabel
            // 
            this.teacherNameLabel.AutoSize = true;
            this.teacherNameLabel.Location = new System.Drawing.Point(13, 109);
            this.teacherNameLabel.Name = "teacherNameLabel";
            this.teacherNameLabel.Size = new System.Drawing.Size(116, 13);
            this.teacherNameLabel.TabIndex = 4;
            this.teacherNameLabel.Text = "Numele invatatorului";
            // 
            // teacherNameTextBox
            // 
            this.teacherNameTextBox.Location = new System.Drawing.Point(16, 125);
            this.teacherNameTextBox.Name = "teacherNameTextBox";
            this.teacherNameTextBox.Size = new System.Drawing.Size(256, 20);
            this.teacherNameTextBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Poza clasei:";
            // 
            // themeBox
            // 
            this.themeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.themeBox.FormattingEnabled = true;
            this.themeBox.Items.AddRange(new object[] {
            "",
            "ALBINA",
            "ARICI",
            "BROASCA",
            "BUBURUZA",
            "CANGUR",
            "CATEI",
            "CERCETASI",
            "CIUPERCA",
            "DELFIN",
            "DINO",
            "DRAGON",
            "ELEFANT",
            "FLOARE",
            "FLUTURE",
            "FURNICA",
            "HIPO",
            "IEPURE",
            "LEU",
            "MAGICIAN",
            "MELC",
            "MINION",
            "PESTE",
            "PINGUIN",
            "PISICA",
            "PITICI",
            "PUI",
            "RATA",
            "SOARECE",
            "SOARECI",
            "STEA",
            "STELE",
            "STRUMFI",
            "TESTOASA",
            "TIGRU",
            "TRIFOI",
            "URS",
            "VRAJITOR",
            "VULPE"});
            this.themeBox.Location = new System.Drawing.Point(83, 156);
            this.themeBox.Name = "themeBox";
            this.themeBox.Size = new System.Drawing.Size(152, 21);
            this.themeBox.TabIndex = 7;
            // 
            // generateBtn
            // 
            this.generateBtn.Location = new System.Drawing.Point(104, 196);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(75, 23);
            this.generateBtn.TabIndex = 8;
            this.generateBtn.Text = "Genereaza";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // EtichetaCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 234);
            this.Controls.Add(this.generateBtn);
            this.Controls.Add(this.themeBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.teacherNameTextBox);
            this.Controls.Add(this.teacherNameLabel);
            this.Controls.Add(this.teacherTitleBox);
            this.Controls.Add(this.teacherTitleLabel);
            this.Controls.Add(this.classNameTextBox);
            this.Controls.Add(this.classNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EtichetaCreator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eticheta usa clasei";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
