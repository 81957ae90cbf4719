/*
 * Fills a template page that has ten fixed slots and does the work on a background worker, writing
 * each page as a numbered JPEG into a newly made folder. Running the worker loads the template
 * bytes and may paint a theme image over the page. It then walks the list box's items and writes
 * each one's first and last name, plus the shared institution and class texts, into the next slot.
 * After ten names the page is saved and a fresh template is started. DrawText places each string
 * on its slot's anchor point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BelroRio.DataTools;


namespace BelroRio.Generators
{
    public class EcusonGenerator : BackgroundWorker
    {
        #region FIELDS

        /// <summary>
        /// Raw template bytes are kept so every new page can be decoded fresh, rather than drawing
        /// onto the page that was just filled.
        /// </summary>
        private byte[] originalEcusoaneA4;

        System.Windows.Forms.ListBox NamesListBox;
        /// <summary>
        /// Anchor points for each slot: indices 0–4 form the left column and 5–9 the right. All
        /// four arrays share the same index, so one entry's four lines land in the same slot. X is
        /// the text's horizontal centre and Y its top edge before yOffset is added.
        /// </summary>
        Point[] institutiePositions =
        {
            new Point(611, 178),
            new Point(611, 859),
            new Point(611, 1540),
            new Point(611, 2221),
            new Point(611, 2902),

            new Point(1847, 178),
            new Point(1847, 859),
            new Point(1847, 1540),
            new Point(1847, 2221),
            new Point(1847, 2902),
        };
        Point[] prenumePositions =
        {
            new Point(611, 258),
            new Point(611, 939),
            new Point(611, 1620),
            new Point(611, 2301),
            new Point(611, 2982),

            new Point(1847, 258),
            new Point(1847, 939),
            new Point(1847, 1620),
            new Point(1847, 2301),
            new Point(1847, 2982),
        };
        Point[] numePositions =
        {
            new Point(611, 417),
            new Point(611, 1098),
            new Point(611, 1779),
            new Point(611, 2460),
            new Point(611, 3141),

            new Point(1847, 417),
            new Point(1847, 1098),
            new Point(1847, 1779),
            new Point(1847, 2460),
            new Point(1847, 3141),
        };
        Point[] clasaPositions =
        {
            new Point(611, 572),
            new Point(611, 1252),
            new Point(611, 1934),
            new Point(611, 2615),
            new Point(611, 3295),

            new Point(1847, 572),
            new Point(1847, 1252),
            new Point(1847, 1934),
            new Point(1847, 2615),
            new Point(1847, 3295),
        };
        string institutiaText;
        string numeleClaseiText;

        string fontName;
        int smallFontSize;
        int bigFontSize;
        int xOffset;

        int themeIndex;
        string themeName;
        Color writeColor;

        /// <summary>
        /// The worker sets this to the output folder so callers can read it after the run.
        /// </summary>
        public string currentFolderName;

        LibraryReader ecusonLibrary = new LibraryReader("ecuson");
        #endregion

        public EcusonGenerator(System.Windows.Forms.ListBox _NamesListBox, string _institutiaText, string _numeleClaseiText, string _fontName, int _smallFontSize, int _bigFontSize, int _xOffset, Color _writeColor, int themeIndex, string themeName)
        {
            this.NamesListBox = _NamesListBox;
            this.institutiaText = _institutiaText;
            this.numeleClaseiText = _numeleClaseiText;
            this.fontName = _fontName;
            this.smallFontSize = _smallFontSize;
            this.bigFontSize = _bigFontSize;
            this.xOffset = _xOffset;
            this.xOffset = 138;
            this.writeColor = _writeColor;

            this.themeIndex = themeIndex;
            this.themeName = themeName;
            
            DoWork += EcusonGenerator_DoWork;
        }

        private void EcusonGenerator_DoWork(object sender, DoWorkEventArgs e)
        {
            this.originalEcusoaneA4 = ecusonLibrary.getFile("ecusoane A4.jpg");
            Image original = LibraryReader.ByteArrayToImage(originalEcusoaneA4);

            Image themeImage = null;
            // Index 0 means no theme. Otherwise the overlay file name is the index followed by the
            // name, so 3 and "BROASCA" give "3BROASCA-ECUSON.PNG", drawn from the top-left.
            // themeImage is kept so later pages can reuse it.
            if (themeIndex >= 1)
            {
                LibraryReader customLibrary = new LibraryReader("custom");
                Graphics graphics = Graphics.FromImage(original);
                themeImage = customLibrary.getImage(themeIndex + themeName + "-ECUSON.PNG");
                graphics.DrawImage(themeImage, 0, 0);
                graphics.Dispose();
            }
            string folderLocation = PathHelper.getNextChildPath("Ecusoane", "Ecusoane");

            this.currentFolderName = folderLocation;

            // count numbers the saved pages from 1, and position is the slot (0–9) for the next
            // name on the current page.
            int count = 1;
            int position = 0;

            for (int i = 0; i < NamesListBox.Items.Count; i++)
            {
                Elev elev = NamesListBox.Items[i] as Elev;

                // First names use the large font with no x shift. The other lines use the small
                // font, and the last name and class are shifted right by xOffset.
                using (Font myFont = new Font(this.fontName, this.bigFontSize))
                {
                    if (!string.IsNullOrEmpty(elev.firstName))
                    {
                        DrawText(myFont, original, elev.firstName.ToUpper(), prenumePositions[position], 0, -15);
                    }
                }
                using (Font myFont = new Font(this.fontName, this.smallFontSize))
                {
                    if (!string.IsNullOrEmpty(elev.lastName))
                    {
                        DrawText(myFont, original, elev.lastName.ToUpper(), numePositions[position], this.xOffset, 15);
                    }
                    if (!string.IsNullOrEmpty(this.institutiaText))
                    {
                        DrawText(myFont, original, this.institutiaText.ToUpper(), institutiePositions[position],0, -30);
                    }
                    if (!string.IsNullOrEmpty(this.numeleClaseiText))
                    {
                        DrawText(myFont, original, this.numeleClaseiText.ToUpper(), clasaPositions[position],this.xOffset, 20);
                    }
                }

                position++;
                // With 23 names, 1.jpg and 2.jpg are saved here after the 10th and 20th names, and
                // the last three go to 3.jpg below.
                if (position > 9)
                {
                    position = 0;
                    try
                    {
                        string path = System.IO.Path.Combine(folderLocation, count.ToString() + ".jpg");
                        original.Save(path, ImageFormat.Jpeg);
                    }
                    catch (Exception ex)
                    {
                        // A failed save is reported and the run goes on, so later pages are still
                        // produced and numbered.
                        MessageBox.Show("Error: " + ex.Message);
                    }

                    count++;
                    // A fresh template gets the theme overlay too, so every page shows it.
                    original.Dispose();
                    original = LibraryReader.ByteArrayToImage(originalEcusoaneA4);
                    if (themeImage != null) using (Graphics graphics = Graphics.FromImage(original)) graphics.DrawImage(themeImage, 0, 0);
                }
            }

            // Saves the partly filled last page. When the count is a multiple of ten, the loop has
            // already saved it and the blank template is just disposed. An empty list writes no
            // page.
            if (NamesListBox.Items.Count % 10 != 0)
            {
                try
                {
                    string path = System.IO.Path.Combine(folderLocation, count.ToString() + ".jpg");
                    original.Save(path, ImageFormat.Jpeg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: " + ex.Message);
                }
            }
            original.Dispose();
            if (themeImage != null) themeImage.Dispose();
        }

        /// <summary>
        /// Centres the text on the point, then shifts it: newX = X − width/2 + xOffset. For X 611,
        /// width 200 and xOffset 138, the text starts at 649. Each call opens and disposes its own
        /// Graphics.
        /// </summary>
        private void DrawText(Font myFont, Image original, string textToDraw, PointF textDrawPoint, int xOffset = 0, int yOffset = 0)
        {
            Graphics printText = Graphics.FromImage(original);
            SizeF textSize = printText.MeasureString(textToDraw, myFont);

            float newX = textDrawPoint.X - (textSize.Width / 2f) + xOffset;
            var myBrush = new SolidBrush(this.writeColor);
            printText.DrawString(textToDraw, myFont, myBrush, new Point((int)newX, (int)textDrawPoint.Y + yOffset));
            myBrush.Dispose();
            printText.Dispose();
        }

    }
}
