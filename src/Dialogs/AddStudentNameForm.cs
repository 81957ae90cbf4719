/*
 * Collects a student's last and first name and keeps each one short enough to fit a given pixel
 * width when drawn in upper case. The caller supplies a Graphics for measuring, both width limits
 * and the font name and sizes, and each TextChanged handler trims its box until the text fits.
 * Clicking OK, or pressing Enter in the first-name box, copies both boxes into numeElev, sets
 * DialogResult to OK and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelroRio.DataTools;

namespace BelroRio.Dialogs {
    public partial class AddStudentNameForm : Form {
        public Elev numeElev; // the name of the student given by the dialog
        
        // to get the size of the text
        private Graphics g;
        private int maxFirstNameWidth;
        private int maxLastNameWidth;

        // fonts
        private string fontName;
        private int smallFontSize;
        private int bigFontSize;

        public AddStudentNameForm(Graphics _g, int _maxFirstNameWidth, int _maxLastNameWidth, string _fontName, int _smallFontSize, int _bigFontSize) {
            numeElev = new Elev();
                
            g = _g;
            maxFirstNameWidth = _maxFirstNameWidth;
            maxLastNameWidth = _maxLastNameWidth;

            fontName = _fontName;
            smallFontSize = _smallFontSize;
            bigFontSize = _bigFontSize;

            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e) {
            CloseWindow();
        }

        /// <summary>
        /// Closing by the title bar skips this method, which leaves numeElev as the new Elev made
        /// in the constructor.
        /// </summary>
        void CloseWindow() {
            numeElev.lastName = StudentLastNameTextBox.Text;
            numeElev.firstName = StudentFirstNameTextBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void StudentLastNameTextBox_TextChanged(object sender, EventArgs e) {
            using (var font = new Font(fontName, smallFontSize)) {
                var size = TextRenderer.MeasureText(g, StudentLastNameTextBox.Text.ToUpper(), font);
                // While the upper-cased text, measured with the small font, is at least
                // maxLastNameWidth wide, the last character is dropped and the caret is moved to
                // the end so typing continues after the cut.
                while (size.Width >= maxLastNameWidth) {
                    StudentLastNameTextBox.Text = StudentLastNameTextBox.Text.Remove(StudentLastNameTextBox.Text.Length-1);
                    StudentLastNameTextBox.SelectionStart = StudentLastNameTextBox.Text.Length;
                    size = TextRenderer.MeasureText(g, StudentLastNameTextBox.Text.ToUpper(), font);
                }
            }
        }

        /// <summary>
        /// Same rule for the first name, measured at the big font against maxFirstNameWidth.
        /// </summary>
        private void StudentFirstNameTextBox_TextChanged(object sender, EventArgs e) {
            using (var font = new Font(fontName, bigFontSize)) {
                var size = TextRenderer.MeasureText(g, StudentFirstNameTextBox.Text.ToUpper(), font);
                // Setting Text inside the loop raises TextChanged again, so the handler runs
                // nested, and each level re-measures after its own cut.
                while (size.Width >= maxFirstNameWidth) {
                    StudentFirstNameTextBox.Text = StudentFirstNameTextBox.Text.Remove(StudentFirstNameTextBox.Text.Length-1);
                    StudentFirstNameTextBox.SelectionStart = StudentFirstNameTextBox.Text.Length;
                    size = TextRenderer.MeasureText(g, StudentFirstNameTextBox.Text.ToUpper(), font);
                }
            }
        }

        private void StudentFirstNameTextBox_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Enter) {
                CloseWindow();
            }
        }
    }
}
