using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelroRio.DataTools;
using BelroRio.Generators;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Shown while the badge pages are generated; opens their folder and closes when done.
    /// </summary>
    public class EcusonPleaseWaitWindow : ActivationPleaseWait
    {
        private EcusonGenerator ecusonGenerator;

        public EcusonPleaseWaitWindow(ListBox NamesListBox, string institutia, string numeleClasei, string fontName, int smallFontSize, int bigFontSize, int xOffset, Color writeColor, int themeIndex, string themeName)
        {
            ecusonGenerator = new EcusonGenerator(NamesListBox, institutia, numeleClasei, fontName, smallFontSize, bigFontSize, xOffset, writeColor, themeIndex, themeName);
            ecusonGenerator.RunWorkerCompleted += EcusonGenerator_RunWorkerCompleted;
            this.Load += EcusonPleaseWaitWindow_Load;
        }

        private void EcusonPleaseWaitWindow_Load(object sender, EventArgs e)
        {
            ecusonGenerator.RunWorkerAsync();
        }

        private void EcusonGenerator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) MessageBox.Show("Error: " + e.Error.Message);
            else PathHelper.openFolder(ecusonGenerator.currentFolderName);
            this.Close();
        }
    }
}
