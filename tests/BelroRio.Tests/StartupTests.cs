/*
 * Tests pieces used at startup: the encrypted settings file, the reader for shipped libraries, the
 * main window's rule of one window per kind, and PathHelper's numbered folders. The settings tests
 * use their own program name, so they read and write Documents/BelroRio-teste/settings.sav as
 * built by SavePath. Several tests delete or create files under Documents before asserting, so
 * they depend on no other test changing those folders at the same time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelroRio.DataTools;
using BelroRio.DataTools.Activation;
using BelroRio.MainElementWindows;
using Xunit;

namespace BelroRio.Tests
{
    public class StartupTests : UiTest
    {
        private const string SoftName = "BelroRio-teste";

        private static string SavePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), SoftName, "settings.sav");
        }

        [Fact]
        public void SettingsFileNewOrDamagedReadsAsNotActivated()
        {
            // Deleting first makes sure the file is new.
            if (File.Exists(SavePath())) File.Delete(SavePath());
            JSONSaveFile file = new JSONSaveFile(SoftName, "settings.sav", true);
            Assert.True(file.newSaveFile);
            // A key never set reads as false.
            Assert.False(file["USED_KEY"].AsBool);

            // The next start reads the empty file it left: that is a read error, so a new file.
            Assert.True(new JSONSaveFile(SoftName, "settings.sav", true).newSaveFile);

            // Plain text that is not an encrypted save must also read as a new, empty file.
            File.WriteAllText(SavePath(), "not an encrypted file");
            file = new JSONSaveFile(SoftName, "settings.sav", true);
            Assert.True(file.newSaveFile);
            Assert.False(file["USED_KEY"].AsBool);
        }

        [Fact]
        public void SettingsFileFlushedEncryptedReadsBack()
        {
            JSONSaveFile file = new JSONSaveFile(SoftName, "settings.sav", true);
            file["ActivationID"].AsInt = 42;
            file["UID"].Value = "disc \"1\";cpu";
            // Assigned as the string "7" and later read back as the number 7.
            file["lastCheck"] = "7";
            file.flush();

            // The key name must not appear in the file text, so the saved content is not plain
            // JSON.
            Assert.DoesNotContain("ActivationID", File.ReadAllText(SavePath()));
            JSONSaveFile again = new JSONSaveFile(SoftName, "settings.sav", true);
            Assert.False(again.newSaveFile);
            Assert.Equal(42, again["ActivationID"].AsInt);
            Assert.Equal("disc \"1\";cpu", again["UID"].Value);
            Assert.Equal(7, again["lastCheck"].AsInt);
            // Activated was never set, so it reads as false.
            Assert.False(again["Activated"].AsBool);
        }

        [Fact]
        public void LibraryReaderReadsShippedLibraryAndRejectsUnknownNames()
        {
            LibraryReader reader = new LibraryReader("ecuson");
            Assert.Contains("ecusoane A4.jpg", reader.fileList);
            Image preview = reader.getImage("ecuson.jpg");
            Assert.Equal(new Size(340, 208), preview.Size);
            // Different names must give different contents.
            Assert.NotEqual(reader.getFile("ecuson.jpg"), reader.getFile("ecusoane A4.jpg"));

            // An unknown file name throws KeyNotFoundException; an unknown library name throws
            // FileNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => reader.getFile("nu exista.jpg"));
            Assert.Throws<FileNotFoundException>(() => new LibraryReader("nu exista"));
        }

        [Fact]
        public void MainWindowOpensOneWindowOfEachKind()
        {
            MainWindow main = StartMainWindow();
            string[] buttons = { "ecusonButton", "etichetaButton", "orarButton", "plansaButton" };
            Type[] kinds = { typeof(EcusonCreator), typeof(EtichetaCreator), typeof(OrarCreator), typeof(PlansaCreator) };
            for (int i = 0; i < buttons.Length; i++)
            {
                Find<Button>(main, buttons[i]).PerformClick();
                // A second click must not open a second window of the same kind.
                Find<Button>(main, buttons[i]).PerformClick();
                var open = Application.OpenForms.Cast<Form>().Where(f => f.GetType() == kinds[i]).ToList();
                Assert.Single(open);

                // After closing, the next click must make a new window, not show the closed one
                // again.
                open[0].Close();
                Find<Button>(main, buttons[i]).PerformClick();
                var reopened = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == kinds[i]);
                Assert.NotSame(open[0], reopened);
            }
        }

        [Fact]
        public void PathHelperNumbersTheNextFreeFolder()
        {
            string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BelroRio", "Teste");
            // Deleting the folder makes numbering start from nothing.
            if (Directory.Exists(root)) Directory.Delete(root, true);

            Assert.Equal(Path.Combine(root, "Test1"), PathHelper.getNextChildPath("Teste", "Test"));
            Directory.CreateDirectory(Path.Combine(root, "Test3"));
            // Two folders give 3, which is taken, so the next free number is 4.
            Assert.Equal(Path.Combine(root, "Test4"), PathHelper.getNextChildPath("Teste", "Test"));
            // The call creates the folder it returns, which is also why Test1 exists after the
            // first call.
            Assert.True(Directory.Exists(Path.Combine(root, "Test4")));
        }
    }
}
