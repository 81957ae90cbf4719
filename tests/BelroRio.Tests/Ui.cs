using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using BelroRio.MainElementWindows;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelroRio.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: forms on this thread, the message loop pumped
    /// by hand (the program's Main pumps it the same way), controls found by their designer names.
    /// Every test closes the windows it left open.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected static readonly Color WriteColor = Color.FromArgb(19, 82, 146);

        protected UiTest()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Application.DoEvents();
        }

        protected static void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(120);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static List<T> Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToList();
        }

        protected static MainWindow StartMainWindow()
        {
            MainWindow main = new MainWindow();
            main.Show();
            return main;
        }

        /// <summary>
        /// Runs the action and returns the one folder it made under Documents/BelroRio/parent.
        /// </summary>
        protected static string NewFolder(string parent, Action action)
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BelroRio", parent);
            Directory.CreateDirectory(root);
            var before = new HashSet<string>(Directory.GetDirectories(root));
            action();
            return Directory.GetDirectories(root).Where(d => !before.Contains(d)).Single();
        }

        /// <summary>
        /// Pixels inside area whose colour is within tol of the colour (JPEG moves colours a bit).
        /// </summary>
        protected static int CountColour(Image image, Rectangle area, Color colour, int tol = 40)
        {
            Bitmap bmp = new Bitmap(image);
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (Math.Abs(c.R - colour.R) + Math.Abs(c.G - colour.G) + Math.Abs(c.B - colour.B) < tol) n++;
                }
            return n;
        }
    }
}
