/*
 * A form that previews a schedule image rendered in the background by OrarGenerator from the
 * lessons and times it was given. Changing the theme box renders the image again with the chosen
 * theme. The generate button saves the current render as a JPEG in a new folder, opens that
 * folder, and posts the schedule as JSON to a web endpoint. The back button hands the same data
 * back to the creator window and closes this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net;

using BelroRio.DataTools;
using BelroRio.Generators;

namespace BelroRio.MainElementWindows
{
    public class OrarPreview : Form
    {
        #region CONTROLS

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private PictureBox picturePreview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button generateBtn;
        private System.Windows.Forms.Button backButton;
        private Label label2;
        private ComboBox themeBox;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region PRIVATE FIELDS
        List<int[]> lessons;
        List<OrarTime> times;

        OrarGenerator orarGenerator;
        Image generatedImage;

        string dataToPhpLink = "http://schedules.example/BelroRio/TeacherUtilInsertJsonToDatabase.php";
        LibraryReader orarReader = new LibraryReader("orar");
        /// <summary>
        /// Becomes true once the first render finishes. Until then generatedImage is null, so the
        /// generate button does nothing.
        /// </summary>
        bool orarGeneratorTaskCompleted = false;

        #endregion
        public OrarPreview(List<int[]> lessons, List<OrarTime> times)
        {
            this.lessons = lessons;
            this.times = times;
            this.InitializeComponent();

            // The theme box stays disabled until a render completes. With nothing selected yet,
            // the generator gets index -1 and a null name.
            themeBox.Enabled = false;
            orarGenerator = new OrarGenerator(this.lessons,this.times,"Arial",20,Color.FromArgb(19,82,146),themeBox.SelectedIndex,themeBox.SelectedItem as string);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            
            WindowManager.getInstance().showOrarCreator().setOrar(lessons,times);

            this.Close();
        }

        private void OrarPreview_Load(object sender, EventArgs e)
        {
            // The handler is attached before the worker starts, so completion of the first render
            // is not missed.
            orarGenerator.RunWorkerCompleted += OrarGenerator_RunWorkerCompleted;

            orarGenerator.RunWorkerAsync();
        }

        private void OrarGenerator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Disposes the previous render before taking the new one. The same image is both shown
            // in the preview and kept for saving.
            if (generatedImage != null) generatedImage.Dispose();
            generatedImage = orarGenerator.original;
            picturePreview.Image = orarGenerator.original;
            orarGeneratorTaskCompleted = true;
            themeBox.Enabled = true;
        }


        private void generateBtn_Click(object sender, EventArgs e)
        {
            if (!orarGeneratorTaskCompleted) return;
                // A failed save is reported, but the folder is still opened and the schedule still
                // posted.
                string folderLocation = PathHelper.getNextChildPath("Orare", "Orar");

                try
                {
                    string path = System.IO.Path.Combine(folderLocation, "orar.jpg");
                    generatedImage.Save(path, ImageFormat.Jpeg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }

                PathHelper.openFolder(folderLocation);
            DataToPhp(lessons, times);
            
        }


        /// <summary>
        /// Builds one comma-separated string per day: start time, end time, then that day's lesson
        /// values. A start of 8, an end of 13 and lessons {4, 7} give "8,13,4,7". Both lists need
        /// at least five entries.
        /// </summary>
        private void DataToPhp(List<int[]> lessons, List<OrarTime> times)
        {
            String[] dateDeTrimis = new String[5];
            for (int i = 0; i < dateDeTrimis.Length; i++)
            {
                dateDeTrimis[i] = times[i].getStart() + "," + times[i].getEnd();
                for (int j = 0; j < lessons[i].Length; j++)
                {
                    dateDeTrimis[i] += "," + lessons[i][j].ToString();
                }
            }

            // -1 (no selection) is sent as 0, which is also the index of the blank first theme.
            string themeId = Math.Max(themeBox.SelectedIndex, 0).ToString();
            var request = (HttpWebRequest)WebRequest.Create(dataToPhpLink);
            request.ContentType = "application/json";
            request.Method = "POST";

            try
            {
                using (var streamWriter = new System.IO.StreamWriter(request.GetRequestStream()))
                {
                    string json = "{\"luni\":\"" + dateDeTrimis[0] +
                                    "\",\"marti\":\"" + dateDeTrimis[1] +
                                    "\",\"miercuri\":\"" + dateDeTrimis[2] +
                                    "\",\"joi\":\"" + dateDeTrimis[3] +
                                    "\",\"vineri\":\"" + dateDeTrimis[4] +
                                    "\",\"themeId\":\"" + themeId + "\"}";

                    streamWriter.Write(json);
                }

                // The response body is not read. Any network error is shown in a message box and
                // the method returns normally.
                var httpResponse = (HttpWebResponse)request.GetResponse();
                httpResponse.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void themeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each theme change builds a new generator and renders again. The box stays disabled
            // until the completion handler re-enables it, so two renders never run at once.
            themeBox.Enabled = false;
            orarGenerator = new OrarGenerator(lessons, times, "Arial", 20, Color.FromArgb(19, 82, 146), themeBox.SelectedIndex, themeBox.SelectedItem as string);
            orarGenerator.RunWorkerCompleted += OrarGenerator_RunWorkerCompleted;
            orarGenerator.RunWorkerAsync();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrarPreview));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.themeBox = new System.Windows.Forms.ComboBox();
            this.picturePreview = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.generateBtn = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.themeBox);
            this.flowLayoutPanel1.Controls.Add(this.picturePreview);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(635, 499);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 10;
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
            this.themeBox.Location = new System.Drawing.Point(73, 3);
            this.themeBox.Name = "themeBox";
            this.themeBox.Size = new System.Drawing.Size(152, 21);
            this.themeBox.TabIndex = 9;
            this.themeBox.SelectedIndexChanged += new System.EventHandler(this.themeBox_SelectedIndexChanged);
            // 
            // picturePreview
            // 
            this.picturePreview.BackColor = System.Drawing.Color.White;
            this.picturePreview.Location = new System.Drawing.Point(3, 30);
            this.picturePreview.Name = "picturePreview";
            this.picturePreview.Size = new System.Drawing.Size(632, 427);
            this.picturePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturePreview.TabIndex = 2;
            this.picturePreview.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.generateBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.backButton, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 463);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(632, 30);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // generateBtn
            // 
            this.generateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.generateBtn.Location = new System.Drawing.Point(427, 3);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(93, 24);
            this.generateBtn.TabIndex = 0;
            this.generateBtn.Text = "Genereaza";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.backButton.Location = new System.Drawing.Point(111, 3);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(93, 24);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "Inapoi";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // OrarPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(635, 499);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrarPreview";
            this.Text = "Previzualizare orar";
            this.Load += new System.EventHandler(this.OrarPreview_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picturePreview)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
