/*
 * Builds a badge preview from a base JPEG, then sends the entered data to a wait window for final
 * generation. The form keeps the raw bytes of the base image and decodes a fresh copy for every
 * redraw. DrawAllTexts is the single redraw path; every input change funnels into it. It overlays
 * an optional theme background, the first student's names, the institution and the class name,
 * then swaps the result into previewBox. The width limits used for fitting text come from the
 * current preview image, so that image must exist before any drawing runs.
 */
using BelroRio.DataTools;
using BelroRio.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelroRio.MainElementWindows
{
    public partial class EcusonCreator : Form
    {
        /// <summary>
        /// Raw bytes of the unmodified badge; each redraw decodes a new image from them, so text
        /// from an earlier redraw never piles up.
        /// </summary>
        private byte[] originalEcuson;
        private LibraryReader ecusonLibrary = new LibraryReader("ecuson");
        /// <summary>
        /// Vertical pixel positions on the badge where each text line is drawn.
        /// </summary>
        public int institutiaTextDrawY = 22;
        public int lastNameTextDrawY = 117;
        public int firstNameTextDrawY = 53;
        public int numeleClaseiTextDrawY = 168;
        /// <summary>
        /// Shifts the centered last name and class name right by this many pixels; the class name's
        /// width limit also shrinks by twice this value, e.g. 340 - 15 - 88 = 237 for a 340-pixel
        /// preview.
        /// </summary>
        public int xOffset = 44;

        public string fontName = "Arial";
        public int smallFontSize = 10;
        public int bigFontSize = 20;
        public Color writeColor = Color.FromArgb(19, 82, 146);


        public EcusonCreator()
        {
            InitializeComponent();
        }

        private void EcusonCreator_Load(object sender, EventArgs e)
        {
            // The bytes are the source for every later redraw, and the image shown here is what
            // the draw methods measure against.
            originalEcuson = ecusonLibrary.getFile("ecuson.jpg");

            previewBox.Image = ecusonLibrary.getImage("ecuson.jpg");

        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            // A throwaway image and Graphics are created only so the dialog can measure text. The
            // dialog gets the same width limits the draw methods enforce: preview width minus 15,
            // and that minus 2 * xOffset.
            using (Image image = LibraryReader.ByteArrayToImage(originalEcuson))
            using (Graphics g = Graphics.FromImage(image))
            using (AddStudentNameForm f = new AddStudentNameForm(g, previewBox.Image.Width - 15, previewBox.Image.Width - 15 - xOffset * 2, fontName, smallFontSize, bigFontSize))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // An entry is kept only when at least one of its two names is non-empty.
                    if (!string.IsNullOrEmpty(f.numeElev.firstName) || !string.IsNullOrEmpty(f.numeElev.lastName))
                    {
                        NamesListBox.Items.Add(f.numeElev);
                        // The list box shows each entry's name member instead of its ToString
                        // result.
                        NamesListBox.DisplayMember = "name";

                        DrawAllTexts();
                    }
                }
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (NamesListBox.Items.Count == 0) return;
            // Removes from the highest selected index down. If indices 1 and 3 are selected,
            // removing 1 first would shift item 3 to index 2, and the wrong row would go.
            for (int i = NamesListBox.SelectedIndices.Count - 1; i >= 0; i--)
            {
                int selectedIndex = NamesListBox.SelectedIndices[i];
                NamesListBox.Items.RemoveAt(selectedIndex);
            }

            DrawAllTexts();
        }

        private void institutiaTextBox_TextChanged(object sender, EventArgs e)
        {
            DrawAllTexts();
        }

        private void numeleClaseiTextBox_TextChanged(object sender, EventArgs e)
        {
            DrawAllTexts();
        }

        private void DrawAllTexts()
        {
            // This fresh decode is the new preview; the old preview image stays in place until the
            // end because the draw helpers read its width.
            Image image = LibraryReader.ByteArrayToImage(originalEcuson);

            // Index 0 is the empty entry, meaning no theme. For index 1 "ALBINA" the file
            // requested is "1ALBINA-ECUSON-PREVIEW.PNG". The background is drawn at the top-left
            // corner, over the base badge.
            if(themeBox.SelectedIndex >= 1)
            {
                //Draw the background
                LibraryReader backgroundLib = new LibraryReader("custom");
                using (Graphics bg = Graphics.FromImage(image))
                using (Image background = backgroundLib.getImage(themeBox.SelectedIndex + (themeBox.SelectedItem as string) + "-ECUSON-PREVIEW.PNG"))
                    bg.DrawImage(background, 0, 0);
            }


           
            // Only the first student in the list is previewed; the rest are used only at
            // generation.
            Elev firstElev = null;
            if (NamesListBox.Items.Count > 0) firstElev = NamesListBox.Items[0] as Elev;
            
            if (firstElev != null)
            {
                using (Font myFontMediu = new Font(fontName, bigFontSize))
                {
                    if (!string.IsNullOrEmpty(firstElev.firstName))
                    {
                        // The first name uses the big font and is centered with no offset, unlike
                        // the last name.
                        DrawText(myFontMediu, image, firstElev.firstName, 0, firstNameTextDrawY);
                       
                    }
                }
            }

            using (Font myFontMic = new Font(fontName, smallFontSize))
            {
                if (firstElev != null)
                {
                    if (!string.IsNullOrEmpty(firstElev.lastName))
                    {
                        DrawText(myFontMic, image, firstElev.lastName, xOffset, lastNameTextDrawY);
                    }
                }
                 
                if (!string.IsNullOrEmpty(institutiaTextBox.Text))
                {
                    DrawTextInstitutia(myFontMic, image);
                }

                if (!string.IsNullOrEmpty(numeleClaseiTextBox.Text))
                {
                    DrawTextNumeleClasei(myFontMic, image);
                }
            }
            // The old preview is disposed only after every helper has measured against it, then
            // replaced by the newly drawn image.
            previewBox.Image.Dispose();
            previewBox.Image = image;
        }


        private void DrawText(Font myFont, Image original, string textToDraw, int xOffset, int textDrawY)
        {
            Graphics graph = Graphics.FromImage(original);
            SizeF textSize = graph.MeasureString(textToDraw.ToUpper(), myFont);
            // Centers the uppercased text, then shifts it. With a 340-pixel preview, a 100-pixel
            // text and an offset of 44: (340 - 100) / 2 + 44 = 164.
            float textX = ((previewBox.Image.Width - textSize.Width) / 2) + xOffset;
            SolidBrush brush = new SolidBrush(writeColor);
            graph.DrawString(textToDraw.ToUpper(), myFont, brush, new Point((int)textX, textDrawY));
            brush.Dispose();
            graph.Dispose();
        }

        private void DrawTextInstitutia(Font myFont, Image original)
        {
            Graphics graph = Graphics.FromImage(original);
            SizeF textSize = graph.MeasureString(institutiaTextBox.Text.ToUpper(), myFont);
            // Drops the last character until the text fits within preview width minus 15.
            // Assigning Text raises TextChanged, which runs DrawAllTexts again from inside this
            // loop. The caret is moved to the end after each cut.
            while (textSize.Width >= previewBox.Image.Width - 15)
            {
                institutiaTextBox.Text = institutiaTextBox.Text.Remove(institutiaTextBox.Text.Length - 1);
                institutiaTextBox.SelectionStart = institutiaTextBox.Text.Length;

                textSize = TextRenderer.MeasureText(graph, institutiaTextBox.Text.ToUpper(), myFont);
            }
            float textX = (previewBox.Image.Width - textSize.Width) / 2;
            SolidBrush brush = new SolidBrush(writeColor);

            graph.DrawString(institutiaTextBox.Text.ToUpper(), myFont, brush, new Point((int)textX, institutiaTextDrawY));
            brush.Dispose();
            graph.Dispose();
        }

        private void DrawTextNumeleClasei(Font myFont, Image original)
        {
            Graphics graph = Graphics.FromImage(original);
            SizeF textSize = graph.MeasureString(numeleClaseiTextBox.Text.ToUpper(), myFont);
            // Same trimming as for the institution, but against the narrower limit of width - 15 -
            // 2 * xOffset, since this line is also shifted by xOffset.
            while (textSize.Width >= previewBox.Image.Width - 15 - xOffset * 2)
            {
                numeleClaseiTextBox.Text = numeleClaseiTextBox.Text.Remove(numeleClaseiTextBox.Text.Length - 1);
                numeleClaseiTextBox.SelectionStart = numeleClaseiTextBox.Text.Length;

                textSize = TextRenderer.MeasureText(graph, numeleClaseiTextBox.Text.ToUpper(), myFont);
            }
            float textX = ((previewBox.Image.Width - textSize.Width) / 2) + xOffset;
            SolidBrush brush = new SolidBrush(writeColor);
            graph.DrawString(numeleClaseiTextBox.Text.ToUpper(), myFont, brush, new Point((int)textX, numeleClaseiTextDrawY));
            brush.Dispose();
            graph.Dispose();
        }

        private void generateBtn_Click(object sender, EventArgs e)
        {
            // At least one student is required; otherwise the user is warned and nothing is
            // generated.
            if(NamesListBox.Items.Count == 0 )
            {
                MessageBox.Show("Introduceti cel putin un elev", "Atentie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The list box itself is passed, not a copy of its items, with the texts uppercased as
            // in the preview, the drawing settings, and the theme index and name used to build the
            // background file name.
            EcusonPleaseWaitWindow wait = new EcusonPleaseWaitWindow(NamesListBox, institutiaTextBox.Text.ToUpper(),
                numeleClaseiTextBox.Text.ToUpper(), fontName, smallFontSize, bigFontSize, xOffset, writeColor,
                themeBox.SelectedIndex, themeBox.SelectedItem as string);
            // The wait window is shown before this form closes.
            wait.Show();
            Close();
        }
     

        private void themeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DrawAllTexts();
        }
    }
}
