using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelroRio.DataTools;
using BelroRio.Generators;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Shown while the worksheet pages are copied; opens their folder and closes when done.
    /// </summary>
    public class PlansePleaseWaitWindow : ActivationPleaseWait
    {
        private PlanseGenerator planseGenerator;

        public PlansePleaseWaitWindow(string fileStarter, int pageCount)
        {
            planseGenerator = new PlanseGenerator(fileStarter, pageCount);
            planseGenerator.RunWorkerCompleted += PlanseGenerator_RunWorkerCompleted;
            this.Load += PlansePleaseWaitWindow_Load;
        }

        private void PlansePleaseWaitWindow_Load(object sender, EventArgs e)
        {
            planseGenerator.RunWorkerAsync();
        }

        private void PlanseGenerator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) MessageBox.Show("Error: " + e.Error.Message);
            else PathHelper.openFolder(planseGenerator.currentFolderName);
            this.Close();
        }
    }
}
