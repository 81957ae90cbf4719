using BelroRio.Generators;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Shown while the worksheet pages are copied; opens their folder and closes when done.
    /// </summary>
    public class PlansePleaseWaitWindow : ActivationPleaseWait
    {
        public PlansePleaseWaitWindow(string fileStarter, int pageCount)
        {
            PlanseGenerator planseGenerator = new PlanseGenerator(fileStarter, pageCount);
            waitFor(planseGenerator, () => planseGenerator.currentFolderName);
        }
    }
}
