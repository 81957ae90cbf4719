/*
 * Drives the badge, worksheet and door-label creators through their own forms and checks the files
 * they write under Documents/BelroRio. Each UI test opens the main window, clicks one button to
 * get a creator, sets its controls by designer name, and clicks generate inside NewFolder, which
 * returns the single folder that click created. Generation is not finished when the click returns,
 * so WaitFor pumps messages until the wait window, or the creator itself, has closed. The last
 * test skips the forms and runs the label generator directly, reading the outcome from its
 * completion event.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelroRio.DataTools;
using BelroRio.Dialogs;
using BelroRio.Generators;
using BelroRio.MainElementWindows;
using Xunit;

namespace BelroRio.Tests
{
    /// <summary>
    /// UiTest closes every open form after each test, so each test here starts from a fresh main
    /// window.
    /// </summary>
    public class CreatorTests : UiTest
    {
        /// <summary>
        /// Clicks "Adauga" and answers the modal dialog it opens, as the user types into it.
        /// Returns the names as the dialog left them.
        /// </summary>
        private static Elev AddPupil(EcusonCreator creator, string lastName, string firstName)
        {
            Elev added = null;
            // While the dialog is modal, the click on AddBtn sits in the dialog's own message
            // loop, and only that loop can deliver this Tick, so a timer is the way to type into
            // the dialog.
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                AddStudentNameForm dialog = Open<AddStudentNameForm>().FirstOrDefault();
                // A tick that fires before the dialog is among the open forms returns, and a later
                // tick tries again.
                if (dialog == null) return;
                // The timer is stopped before any clicks, so no further tick can fill the dialog a
                // second time.
                answer.Stop();
                Find<TextBox>(dialog, "StudentLastNameTextBox").Text = lastName;
                Find<TextBox>(dialog, "StudentFirstNameTextBox").Text = firstName;
                Find<Button>(dialog, "button1").PerformClick();
                // Read after the OK click, so this holds the names as the dialog stored them,
                // which may be shorter than what was typed.
                added = dialog.numeElev;
            };
            answer.Start();
            // Returns only after the dialog has closed, by which time added has been set.
            Find<Button>(creator, "AddBtn").PerformClick();
            answer.Dispose();
            return added;
        }

        [Fact]
        public void BadgesForTwelvePupilsMakeTwoPages()
        {
            Find<Button>(StartMainWindow(), "ecusonButton").PerformClick();
            EcusonCreator creator = Open<EcusonCreator>().Single();
            Find<TextBox>(creator, "institutiaTextBox").Text = "Scoala Gimnaziala 1";
            Find<TextBox>(creator, "numeleClaseiTextBox").Text = "Clasa a II-a A";
            Find<ComboBox>(creator, "themeBox").SelectedIndex = 2;
            // Twelve badges are one more page's worth than ten, so the output must spill onto a
            // second page.
            for (int i = 0; i < 12; i++) AddPupil(creator, "Popescu", "Ana" + i);
            Assert.Equal(12, Find<ListBox>(creator, "NamesListBox").Items.Count);

            string folder = NewFolder("Ecusoane", () =>
            {
                Find<Button>(creator, "generateBtn").PerformClick();
                // The creator hides as soon as generation starts; the end is marked by the wait
                // window closing.
                Assert.False(creator.Visible);
                WaitFor(() => Open<EcusonPleaseWaitWindow>().Count == 0, "the badge pages");
            });

            // GetFiles gives no order, so names are sorted; exactly two pages must exist, numbered
            // from 1.
            Assert.Equal(new[] { "1.jpg", "2.jpg" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            using (Image page = Image.FromFile(Path.Combine(folder, "2.jpg")))
            {
                Assert.Equal(new Size(2480, 3508), page.Size);
                // Page 2 holds badges 11 and 12: the left column's first two slots only.
                Assert.True(CountColour(page, new Rectangle(311, 150, 600, 1200), WriteColor) > 200);
                // A region in the right column at the height of the first slots must have no
                // writing-colour pixel, which proves badges 11 and 12 did not go there.
                Assert.Equal(0, CountColour(page, new Rectangle(1547, 150, 600, 600), WriteColor));
            }
        }

        [Fact]
        public void PupilNamesAreCutToTheBadgeAndDeleted()
        {
            Find<Button>(StartMainWindow(), "ecusonButton").PerformClick();
            EcusonCreator creator = Open<EcusonCreator>().Single();
            // Sixty wide letters overflow both name fields, so both names must be cut.
            string longName = new string('M', 60);
            Elev cut = AddPupil(creator, longName, longName);

            // The last name fits beside the offset (340 - 15 - 88 px), the first name the whole
            // width (340 - 15 px), each at its own font, and one letter more would not fit.
            int[] widths = { 237, 325 };
            string[] names = { cut.lastName, cut.firstName };
            // Fonts pair with names by index: the last name is measured at 10 pt, the first name
            // at 20 pt.
            int[] sizes = { 10, 20 };
            for (int i = 0; i < 2; i++)
            {
                // The cut name must be a prefix of the typed one, so cutting only drops letters
                // from the end.
                Assert.StartsWith(names[i], longName);
                using (Font font = new Font("Arial", sizes[i]))
                {
                    Assert.True(TextRenderer.MeasureText(names[i], font).Width < widths[i]);
                    // Together with the line above, this makes the cut the longest prefix that
                    // fits, neither too short nor too long.
                    Assert.True(TextRenderer.MeasureText(names[i] + "M", font).Width >= widths[i]);
                }
            }

            ListBox names2 = Find<ListBox>(creator, "NamesListBox");
            AddPupil(creator, "Ionescu", "Ion");
            // A pupil with empty names is not added, so the list holds only the long name and
            // Ionescu Ion.
            AddPupil(creator, "", "");
            Assert.Equal(2, names2.Items.Count);
            // Selecting index 0, the cut long name, and deleting it must leave only the second
            // pupil.
            names2.SetSelected(0, true);
            Find<Button>(creator, "DeleteBtn").PerformClick();
            // The item's name joins last name and first name with one space.
            Assert.Equal("Ionescu Ion", ((Elev)names2.Items.Cast<object>().Single()).name);
        }

        [Fact]
        public void WorksheetPagesAreCopiedFromTheLibrary()
        {
            Find<Button>(StartMainWindow(), "plansaButton").PerformClick();
            PlansaCreator creator = Open<PlansaCreator>().Single();
            ListBox caiete = Find<ListBox>(creator, "listBoxCaiete");
            caiete.SelectedIndex = 0;
            ListBox fise = Find<ListBox>(creator, "listBoxFiseDeLucru");
            fise.SelectedIndex = 10;
            // An arrow key moves to the second workbook with no click: its worksheets replace
            // the first one's, and the old worksheet choice goes with them.
            caiete.SelectedIndex = 1;
            Assert.Equal(9, fise.Items.Count);
            Assert.Equal(-1, fise.SelectedIndex);
            Assert.Equal("7. Pic, picătura năzdrăvană", fise.Items[6]);
            fise.SelectedIndex = 6;

            string folder = NewFolder("Planse", () =>
            {
                Find<Button>(creator, "buttonGenereaza").PerformClick();
                WaitFor(() => Open<PlansePleaseWaitWindow>().Count == 0, "the worksheet pages");
            });

            LibraryReader planse = new LibraryReader("planse");
            // The expected names pair workbook 2 and worksheet 7, the selected indexes counted
            // from one, with pages 1 to 6.
            string[] pages = Enumerable.Range(1, 6).Select(p => "2_7_" + p + ".jpg").ToArray();
            Assert.Equal(pages, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            foreach (string page in pages)
                Assert.Equal(planse.getFile(page), File.ReadAllBytes(Path.Combine(folder, page)));
        }

        [Fact]
        public void DoorLabelIsDrawnAndSaved()
        {
            Find<Button>(StartMainWindow(), "etichetaButton").PerformClick();
            EtichetaCreator creator = Open<EtichetaCreator>().Single();
            Find<TextBox>(creator, "classNameTextBox").Text = "Clasa a II-a A";
            Find<ComboBox>(creator, "teacherTitleBox").SelectedIndex = 0;
            Find<TextBox>(creator, "teacherNameTextBox").Text = "Maria Ionescu";
            Find<ComboBox>(creator, "themeBox").SelectedIndex = 3;

            string folder = NewFolder("Etichete", () =>
            {
                Find<Button>(creator, "generateBtn").PerformClick();
                // There is no separate wait window here: the creator's own closing marks the end.
                WaitFor(() => Open<EtichetaCreator>().Count == 0, "the door label");
            });

            using (Image label = Image.FromFile(Path.Combine(folder, "Eticheta.jpg")))
            {
                // Width and height are swapped against the badge page, so the label is landscape.
                Assert.Equal(new Size(3508, 2480), label.Size);
                // Three regions, one per text, must each hold enough writing-colour pixels; the
                // message says which text is missing.
                Assert.True(CountColour(label, new Rectangle(1270, 600, 2082, 806), WriteColor) > 1000, "class name");
                Assert.True(CountColour(label, new Rectangle(1210, 1556, 600, 200), WriteColor) > 200, "title");
                Assert.True(CountColour(label, new Rectangle(175, 1800, 3216, 340), WriteColor) > 1000, "teacher name");
            }
        }

        [Fact]
        public void ThemeIndexAndNameNameTheOverlay()
        {
            // Same index, two names: only BROASCA is expected to work with index 3, so both index
            // and name pick the overlay.
            foreach (var theme in new[] { Tuple.Create(3, "BROASCA", true), Tuple.Create(3, "ARICI", false) })
            {
                EtichetaGenerator generator = new EtichetaGenerator("", "", "", theme.Item1, theme.Item2);
                Exception error = null;
                bool done = false;
                // A BackgroundWorker reports an exception from its work through e.Error instead of
                // throwing, so it is captured here.
                generator.RunWorkerCompleted += (s, e) => { error = e.Error; done = true; };
                generator.RunWorkerAsync();
                WaitFor(() => done, "the label with theme " + theme.Item2);
                Assert.Equal(theme.Item3, error == null);
                // Success means both no error and a set imageLocation; failure means neither.
                Assert.Equal(theme.Item3, generator.imageLocation != null);
            }
        }
    }
}
