using System.Drawing;
using System.Windows.Forms;
using BelroRio.Generators;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Shown while the badge pages are generated; opens their folder and closes when done.
    /// </summary>
    public class EcusonPleaseWaitWindow : ActivationPleaseWait
    {
        public EcusonPleaseWaitWindow(ListBox NamesListBox, string institutia, string numeleClasei, string fontName, int smallFontSize, int bigFontSize, int xOffset, Color writeColor, int themeIndex, string themeName)
        {
            EcusonGenerator ecusonGenerator = new EcusonGenerator(NamesListBox, institutia, numeleClasei, fontName, smallFontSize, bigFontSize, xOffset, writeColor, themeIndex, themeName);
            waitFor(ecusonGenerator, () => ecusonGenerator.currentFolderName);
        }
    }
}
