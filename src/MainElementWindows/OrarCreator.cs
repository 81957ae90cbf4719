/*
 * The grid is built in code: five weekday columns, each with two time boxes and six lesson lists.
 * Preview reads every list's SelectedIndex into one int[] per day and each pair of time boxes into
 * one OrarTime per day, registers the new preview with WindowManager, then closes this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelroRio.DataTools;

namespace BelroRio.MainElementWindows
{
    /// <summary>
    /// Lets the user fill the weekly timetable: a start and an end time and six lessons for each
    /// weekday. The preview button hands the choices to OrarPreview, which can give them back
    /// through setOrar.
    /// </summary>
    public class OrarCreator : Form
    {
        #region CONTROLS

        private TextBox[] startTimeBoxes;
        private TextBox[] endTimeBoxes;
        /// <summary>
        /// Indexed by day and then lesson slot. A list's index is the lesson value OrarGenerator
        /// reads: 0 empty, then 1 to 8 in the order of its subject images.
        /// </summary>
        private ComboBox[][] lessonBoxes;
        private Button previewBtn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region PRIVATE FIELDS

        string[] zile = { "Luni", "Marti", "Miercuri", "Joi", "Vineri" };
        /// <summary>
        /// A subject's position here is the lesson value stored for it, for example "EF" is 5 and
        /// "Opțional" is 8, so reordering this array changes the meaning of every saved value.
        /// </summary>
        string[] materii = { "", "AVAP", "CLM", "CLR", "DP", "EF", "MEM", "MM", "Opțional" };

        #endregion
        public OrarCreator()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Puts a timetable back into the boxes, one entry of each list per weekday, Luni first.
        /// </summary>
        public void setOrar(List<int[]> lessons, List<OrarTime> times)
        {
            // Both lists need at least five entries and each int[] at least six values;
            // SelectedIndex accepts -1 to 8, where -1 clears the list, and any other value makes
            // it throw ArgumentOutOfRangeException.
            for (int i = 0; i < zile.Length; i++)
            {
                startTimeBoxes[i].Text = times[i].getStart();
                endTimeBoxes[i].Text = times[i].getEnd();
                for (int j = 0; j < lessonBoxes[i].Length; j++)
                {
                    lessonBoxes[i][j].SelectedIndex = lessons[i][j];
                }
            }
        }

        private void previewBtn_Click(object sender, EventArgs e)
        {
            List<int[]> lessons = new List<int[]>();
            List<OrarTime> times = new List<OrarTime>();
            for (int i = 0; i < zile.Length; i++)
            {
                int[] dayLessons = new int[lessonBoxes[i].Length];
                for (int j = 0; j < dayLessons.Length; j++)
                {
                    dayLessons[j] = lessonBoxes[i][j].SelectedIndex;
                }
                lessons.Add(dayLessons);
                times.Add(new OrarTime(startTimeBoxes[i].Text, endTimeBoxes[i].Text));
            }

            OrarPreview preview = new OrarPreview(lessons, times);
            WindowManager.getInstance().registerOrarPreview(preview);
            preview.Show();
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

        /// <summary>
        /// Column i starts at x = 60 + 130·i, so Vineri sits at 580. Lesson row j is at y = 61 +
        /// 27·j and row label j at 37 + 27·j, so "Ora 1" at 64 lines up with lesson row 0 at 61.
        /// </summary>
        private void InitializeComponent()
        {
            this.startTimeBoxes = new TextBox[zile.Length];
            this.endTimeBoxes = new TextBox[zile.Length];
            this.lessonBoxes = new ComboBox[zile.Length][];
            this.previewBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // row labels: the time row, then one row per lesson slot
            // 
            for (int j = 0; j <= 6; j++)
            {
                Label rowLabel = new System.Windows.Forms.Label();
                rowLabel.AutoSize = true;
                rowLabel.Location = new System.Drawing.Point(12, 37 + j * 27);
                rowLabel.Name = "rowLabel" + j;
                rowLabel.Text = j == 0 ? "Ora" : "Ora " + j;
                this.Controls.Add(rowLabel);
            }
            // 
            // one column per weekday: its name, the start and end time, and six lesson lists
            // 
            for (int i = 0; i < zile.Length; i++)
            {
                int x = 60 + i * 130;
                Label dayLabel = new System.Windows.Forms.Label();
                dayLabel.AutoSize = true;
                dayLabel.Location = new System.Drawing.Point(x, 12);
                dayLabel.Name = "dayLabel" + i;
                dayLabel.Text = zile[i];
                this.Controls.Add(dayLabel);

                this.startTimeBoxes[i] = new System.Windows.Forms.TextBox();
                this.startTimeBoxes[i].Location = new System.Drawing.Point(x, 34);
                this.startTimeBoxes[i].Name = "startTimeBox" + i;
                this.startTimeBoxes[i].Size = new System.Drawing.Size(57, 20);
                this.Controls.Add(this.startTimeBoxes[i]);

                this.endTimeBoxes[i] = new System.Windows.Forms.TextBox();
                this.endTimeBoxes[i].Location = new System.Drawing.Point(x + 63, 34);
                this.endTimeBoxes[i].Name = "endTimeBox" + i;
                this.endTimeBoxes[i].Size = new System.Drawing.Size(57, 20);
                this.Controls.Add(this.endTimeBoxes[i]);

                this.lessonBoxes[i] = new ComboBox[6];
                for (int j = 0; j < this.lessonBoxes[i].Length; j++)
                {
                    ComboBox lessonBox = new System.Windows.Forms.ComboBox();
                    lessonBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    lessonBox.FormattingEnabled = true;
                    lessonBox.Items.AddRange(materii);
                    lessonBox.Location = new System.Drawing.Point(x, 61 + j * 27);
                    lessonBox.Name = "lessonBox" + i + "_" + j;
                    lessonBox.Size = new System.Drawing.Size(120, 21);
                    lessonBox.SelectedIndex = 0;
                    this.lessonBoxes[i][j] = lessonBox;
                    this.Controls.Add(lessonBox);
                }
            }
            // 
            // previewBtn
            // 
            this.previewBtn.Location = new System.Drawing.Point(320, 232);
            this.previewBtn.Name = "previewBtn";
            this.previewBtn.Size = new System.Drawing.Size(100, 23);
            this.previewBtn.Text = "Previzualizare";
            this.previewBtn.UseVisualStyleBackColor = true;
            this.previewBtn.Click += new System.EventHandler(this.previewBtn_Click);
            this.Controls.Add(this.previewBtn);
            // 
            // OrarCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 267);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrarCreator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creati orarul";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
