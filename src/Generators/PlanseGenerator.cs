/*
 * Copies a numbered set of worksheet page images out of the planse library into a new Planse child
 * folder as a background job. It then exposes that folder through imageLocation and
 * currentFolderName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelroRio.DataTools;

namespace BelroRio.Generators {
    public class PlanseGenerator : BackgroundWorker {

        private string fisaDeLucruName;
        public Image fisaDeLucruImage;
        private int numberOfPages;
        public string currentFolderName;

        private LibraryReader planseReader;
        private byte[] planseBytes;

        public DirectoryInfo imageLocation;
   

        public PlanseGenerator(string _fisaDeLucruName, int _numberOfPages) {
             fisaDeLucruName = _fisaDeLucruName;
             numberOfPages = _numberOfPages;

             planseReader = new LibraryReader("planse");


             DoWork += PlanseGenerator_DoWork;
        }

        private void PlanseGenerator_DoWork(object sender, DoWorkEventArgs e) {
            var planseFolderName = PathHelper.getNextChildPath("Planse", "Planse");

            // Pages are numbered from 1, so a name "fisa" with 3 pages copies fisa1.jpg, fisa2.jpg
            // and fisa3.jpg under the same names.
            for (int i = 1; i <= numberOfPages; i++) {
                var fileName = fisaDeLucruName + i.ToString() + ".jpg";

                planseBytes = planseReader.getFile(fileName);

                var completeFileName = Path.Combine(planseFolderName, fileName);

                try {
                    File.WriteAllBytes(completeFileName, planseBytes);
                }
                catch (Exception ex) {
                    MessageBox.Show("Error: " + ex.Message);
                }
                
            }

            
            imageLocation = new DirectoryInfo(planseFolderName);
            currentFolderName = planseFolderName;
        }
    }
}
