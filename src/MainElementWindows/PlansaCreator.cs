/*
 * A form for picking a workbook and then one of its worksheets, before handing generation to a
 * wait window. Selecting a workbook fills the second list with that workbook's worksheet titles.
 * Generating builds a file-name prefix from both selections and passes it on together with the
 * worksheet's page count. This form then closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using BelroRio.DataTools;
using BelroRio.Dialogs;

namespace BelroRio.MainElementWindows
{
    public class PlansaCreator : Form
    {
        #region CONTROLS

        private ListBox listBoxCaiete;
        private Label labelCaiete;
        private ListBox listBoxFiseDeLucru;
        private Label label1;
        private Button buttonGenereaza;
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region PRIVATE FIELDS

        /// <summary>
        /// Parallel jagged arrays indexed [workbook][worksheet], holding the worksheet titles and
        /// their page counts. The outer length must match the four workbook items, and each title
        /// array must be the same length as its page-count array.
        /// </summary>
        string[][] fiseDeLucru;
        int[][] fiseDeLucruPageNr;

        #endregion
        public PlansaCreator()
        {
            this.InitializeComponent();

            this.Load += PlansaCreator_Load;
        }

        /// <summary>
        /// Both arrays are filled when the form loads, before either list can be used.
        /// </summary>
        private void PlansaCreator_Load(object sender, EventArgs e)
        {
            this.loadFiseDeLucru();
        }

        private void loadFiseDeLucru()
        {
            fiseDeLucru = new string[4][];

            fiseDeLucruPageNr = new int[4][];


            fiseDeLucru[0] = new string[] {"1. De azi sunt școlar",
"2. Școala piticilor",
"3. Cine sunt eu?",
"4. Povestea mărului",
"5. Aventura aligatorului",
"6. Motănelul Miaunel",
"7. Iepurica cea isteață",
"8. Ursulețul răsfățat",
"9. Plecarea rățuștelor",
"10. Talentatul Eli",
"11. Micul cititor: literele A, M, I, U, R, E"};

            fiseDeLucruPageNr[0] = new int[] { 3, 3, 3 , 3, 3, 3, 3, 3, 3, 3, 2};

            fiseDeLucru[1] = new string[] {"1. Năsturel cel necăjit",
"2. Trenulețul Titi",
"3. Oul haios",
"4. Cadoul Corinei",
"5. O mică gospodină",
"6. În așteptarea lui Moș Crăciun",
"7. Pic, picătura năzdrăvană",
"8. Pinguinul schior",
"9. La sănuiș"};

            fiseDeLucruPageNr[1] = new int[] { 5, 5, 5 , 5, 5, 3, 6, 5, 5 };

            fiseDeLucru[2] = new string[] {"1. Poveste…cu înghețată",
"2. Vulpea vicleană",
"3. Animăluțele mătușii",
"4. La pescuit",
"5. Flori pentru mama",
"6. În grădină",
"7. Prin pădure",
"8. În livadă",
"9. Sărbătoarea Paștelui"};

            fiseDeLucruPageNr[2] = new int[] { 5, 5, 5 , 5, 5, 5, 5, 5, 5 };

            fiseDeLucru[3] = new string[] {"1. Jucăriile",
"2. Azor",
"3. O navă extraterestră",
"4. O mână de ajutor",
"5. Super-eroul Rocky",
"6. Ziua copiilor",
"7. La cumpărături",
"8. La munte",
"9. La mare"};

            fiseDeLucruPageNr[3] = new int[] { 5, 5, 5 , 5, 3, 5, 5, 3, 3 };


        }

        private void listBoxCaiete_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every change of workbook, by mouse or keyboard. An empty selection leaves
            // SelectedIndex at -1, which would break the indexing below.
            if (listBoxCaiete.SelectedItems.Count == 0) return;//If none selected cancel

           

                // Clearing first stops titles from an earlier workbook from piling up, and it
                // drops any worksheet selection.
                listBoxFiseDeLucru.Items.Clear();
                foreach(string fisa in fiseDeLucru[listBoxCaiete.SelectedIndex])
                {
                    listBoxFiseDeLucru.Items.Add(fisa);
                }


            
        }

        private void buttonGenereaza_Click(object sender, EventArgs e)
        {
            // The worksheet list is only filled once a workbook is chosen, so a selected worksheet
            // implies a selected workbook.
            if (listBoxFiseDeLucru.SelectedItems.Count == 0)
            {

                Messages.Show(Messages.NOT_SELECTED_FISA_DE_LUCRU);
            }
            else
            {
                // The prefix uses 1-based numbers from both selections. The second workbook's
                // seventh worksheet gives "2_7_" with a page count of 6.
                string fileStarter = (listBoxCaiete.SelectedIndex + 1).ToString() + "_" +
                                     (listBoxFiseDeLucru.SelectedIndex + 1).ToString() + "_";

                PlansePleaseWaitWindow pleaseWaitWindow = new PlansePleaseWaitWindow(fileStarter, fiseDeLucruPageNr[listBoxCaiete.SelectedIndex][listBoxFiseDeLucru.SelectedIndex]);
                pleaseWaitWindow.Show();
                this.Close();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlansaCreator));
            this.listBoxCaiete = new System.Windows.Forms.ListBox();
            this.labelCaiete = new System.Windows.Forms.Label();
            this.listBoxFiseDeLucru = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonGenereaza = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxCaiete
            // 
            this.listBoxCaiete.FormattingEnabled = true;
            this.listBoxCaiete.Items.AddRange(new object[] {
            "Caietul 1",
            "Caietul 2",
            "Caietul 3",
            "Caietul 4"});
            this.listBoxCaiete.Location = new System.Drawing.Point(12, 34);
            this.listBoxCaiete.Name = "listBoxCaiete";
            this.listBoxCaiete.Size = new System.Drawing.Size(186, 173);
            this.listBoxCaiete.TabIndex = 0;
            this.listBoxCaiete.SelectedIndexChanged += new System.EventHandler(this.listBoxCaiete_SelectedIndexChanged);
            // 
            // labelCaiete
            // 
            this.labelCaiete.AutoSize = true;
            this.labelCaiete.Location = new System.Drawing.Point(13, 15);
            this.labelCaiete.Name = "labelCaiete";
            this.labelCaiete.Size = new System.Drawing.Size(37, 13);
            this.labelCaiete.TabIndex = 1;
            this.labelCaiete.Text = "Caiete";
            // 
            // listBoxFiseDeLucru
            // 
            this.listBoxFiseDeLucru.FormattingEnabled = true;
            this.listBoxFiseDeLucru.Location = new System.Drawing.Point(226, 34);
            this.listBoxFiseDeLucru.Name = "listBoxFiseDeLucru";
            this.listBoxFiseDeLucru.Size = new System.Drawing.Size(373, 173);
            this.listBoxFiseDeLucru.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(226, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Fise de lucru";
            // 
            // buttonGenereaza
            // 
            this.buttonGenereaza.Location = new System.Drawing.Point(270, 241);
            this.buttonGenereaza.Name = "buttonGenereaza";
            this.buttonGenereaza.Size = new System.Drawing.Size(75, 23);
            this.buttonGenereaza.TabIndex = 4;
            this.buttonGenereaza.Text = "Genereaza";
            this.buttonGenereaza.UseVisualStyleBackColor = true;
            this.buttonGenereaza.Click += new System.EventHandler(this.buttonGenereaza_Click);
            // 
            // PlansaCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 276);
            this.Controls.Add(this.buttonGenereaza);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxFiseDeLucru);
            this.Controls.Add(this.labelCaiete);
            this.Controls.Add(this.listBoxCaiete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(627, 315);
            this.Name = "PlansaCreator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selectati caietul si tema";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
