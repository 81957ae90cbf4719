/*
 * Starts the desktop application and gates it on a flag read from a settings save file. If the
 * flag is false, or reading it throws, an error box is shown and the program exits. Otherwise the
 * main window opens. Forms are opened with Show instead of Application.Run, so Main keeps the
 * process alive itself by pumping messages until no form is open. The two activation handlers move
 * to the UI thread first, then close their window and pick the next step from the returned status.
 */
using BelroRio.DataTools.Activation;
using BelroRio.Dialogs;
using BelroRio.MainElementWindows;
using System;
using System.Threading;
using System.Windows.Forms;
using Activator = BelroRio.DataTools.Activation.Activator;

namespace BelroRio
{
    static class Program
    {
        /// <summary>
        /// Static so the activation handlers can reach the windows they close or open.
        /// </summary>
        private static ActivationPleaseWait activationWait;
        private static KeyDialog keyWindow;

        private static MainWindow mWindow;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool key = false;

            // Any failure while reading counts as no key.
            try
            {
                JSONSaveFile file = new JSONSaveFile("Revistă-Cls0-Demo", "settings.sav", true);
                key = file["USED_KEY"].AsBool;
            } catch (Exception)
            {
                key = false;
            }
            if(!key)
            {
                MessageBox.Show("Funcție indisponibilă!", "Eroare", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                Application.Exit();
                // Returning here skips the message loop, so Main ends at once.
                return;
            } else
            {
                doNormalStartup();
            }

            // Replaces Application.Run. It processes pending messages every 100 ms and returns
            // once the last open form has closed.
            while (Application.OpenForms.Count > 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

        }

        private static void ActivationWait_ActivationAnswered(Activator.ActivationStatus status)
        {
            // When raised on another thread, the handler re-runs itself on the window's thread
            // through Invoke. Exceptions from Invoke are swallowed.
            if (activationWait.InvokeRequired)
            {
                try
                {
                    activationWait.Invoke((MethodInvoker)delegate
                    {
                        ActivationWait_ActivationAnswered(status);
                    });
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                activationWait.Close();
                if (status == Activator.ActivationStatus.ACTIVATED)
                {
                    // ACTIVATED opens the main window, ERROR exits, NO_CD asks for the disc and
                    // exits. Any other status opens the key dialog, whose answer arrives in
                    // KeyWindow_ActivationAnswered.
                    doNormalStartup();
                }
                else if (status == Activator.ActivationStatus.ERROR)
                {
                    Application.Exit();
                }else if (status == Activator.ActivationStatus.NO_CD)
                {
                    MessageBox.Show("Vă rugăm să introduceți CD-ul!");
                    Application.Exit();
                }
                else
                {
                    keyWindow = new KeyDialog();
                    keyWindow.Show();
                    keyWindow.ActivationAnswered += KeyWindow_ActivationAnswered;
                }
            }
        }

        private static void KeyWindow_ActivationAnswered(Activator.ActivationStatus status)
        {
            if (keyWindow.InvokeRequired)
            {
                try
                {
                    keyWindow.Invoke((MethodInvoker)delegate
                    {
                        KeyWindow_ActivationAnswered(status);
                    });
                    // After a successful Invoke the marshalled call does the work, so this call
                    // stops. If Invoke throws, execution falls through and runs on the calling
                    // thread.
                    return;
                }
                catch (Exception ex)
                {

                }
            }

            keyWindow.Close();
            if (status == Activator.ActivationStatus.ACTIVATED) doNormalStartup();
            else if(status == Activator.ActivationStatus.ERROR) keyWindow.Close();
        }

        private static void doNormalStartup()
        {
            // The window is kept in a static field; closing it ends the loop in Main once no other
            // form is open.
            mWindow = new MainWindow();
            mWindow.Show();
        }
    }
}
