using System.Windows.Forms;

namespace BelroRio.Dialogs
{
    /// <summary>
    /// Warning texts shown to the user, in the same "Atentie" box the creators use.
    /// </summary>
    public static class Messages
    {
        public const string NOT_SELECTED_FISA_DE_LUCRU = "Va rugam sa selectati o fisa de lucru!";

        public static void Show(string message)
        {
            MessageBox.Show(message, "Atentie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
