/*
 * Tests the timetable flow: the creator is filled for five days, previewed, re-themed, saved and
 * posted, and going back from the preview keeps the choices. FillAndPreview does the filling and
 * waits for the preview image, and ExpectedDay rebuilds the text one day should produce. To see
 * the upload, the test points the default web proxy at a loopback listener; Serve accepts
 * connections and ReceiveOne reads one HTTP request at a time and answers it, queuing the raw text
 * for the test to check.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using BelroRio.MainElementWindows;
using Xunit;

namespace BelroRio.Tests
{
    public class OrarTests : UiTest
    {
        /// <summary>
        /// Index i is day i, in the order luni to vineri used in the posted JSON.
        /// </summary>
        private static readonly string[] Starts = { "8:00", "8:00", "9:00", "8:00", "10:00" };
        private static readonly string[] Ends = { "12:00", "13:00", "12:00", "11:00", "14:00" };

        /// <summary>
        /// Fills the creator opened from MainWindow: day i gets lessons i+1, i+2, 0, ... and the
        /// times above, then the preview button is clicked and its render awaited.
        /// </summary>
        private static OrarPreview FillAndPreview()
        {
            Find<Button>(StartMainWindow(), "orarButton").PerformClick();
            OrarCreator creator = Open<OrarCreator>().Single();
            for (int i = 0; i < 5; i++)
            {
                Find<TextBox>(creator, "startTimeBox" + i).Text = Starts[i];
                Find<TextBox>(creator, "endTimeBox" + i).Text = Ends[i];
                Find<ComboBox>(creator, "lessonBox" + i + "_0").SelectedIndex = i + 1;
                // Only lesson rows 0 and 1 are set; rows 2 to 5 keep index 0.
                Find<ComboBox>(creator, "lessonBox" + i + "_1").SelectedIndex = i + 4;
            }
            Find<Button>(creator, "previewBtn").PerformClick();

            // Opening the preview closes the creator.
            Assert.Empty(Open<OrarCreator>());
            OrarPreview preview = Open<OrarPreview>().Single();
            WaitFor(() => Find<PictureBox>(preview, "picturePreview").Image != null, "the timetable preview");
            return preview;
        }

        private static string ExpectedDay(int i)
        {
            // For day 0 this gives "8:00,12:00,1,4,0,0,0,0": start, end, then the six lesson
            // indexes, four of them unset.
            return Starts[i] + "," + Ends[i] + "," + (i + 1) + "," + (i + 4) + ",0,0,0,0";
        }

        [Fact]
        public void TimetableIsPreviewedSavedAndPosted()
        {
            OrarPreview preview = FillAndPreview();
            Image rendered = Find<PictureBox>(preview, "picturePreview").Image;
            Assert.Equal(new Size(3508, 2480), rendered.Size);
            // X positions of the five day columns; each checked area starts 65 px to the left of
            // one.
            int[] timeX = { 294, 929, 1568, 2198, 2831 };
            foreach (int x in timeX)
                Assert.True(CountColour(rendered, new Rectangle(x - 65, 673, 300, 45), WriteColor, 10) > 100);

            ComboBox themeBox = Find<ComboBox>(preview, "themeBox");
            // Changing the theme re-renders: the wait ends when the box is enabled again and the
            // image is a new object.
            themeBox.SelectedIndex = 5;
            WaitFor(() => themeBox.Enabled && Find<PictureBox>(preview, "picturePreview").Image != rendered, "the themed preview");

            // Port 0 lets the system pick any free port.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Requests that use the default proxy now reach the listener, which sees the full URL
            // in the request line.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            var requests = new BlockingCollection<string>();
            // An array so the serving task and this test share one counter.
            int[] connections = { 0 };
            Task.Run(() => Serve(server, requests, connections));
            try
            {
                // Generate saves orar.jpg into a new folder and posts the timetable.
                string folder = NewFolder("Orare", () => Find<Button>(preview, "generateBtn").PerformClick());
                Assert.True(File.Exists(Path.Combine(folder, "orar.jpg")));
                // Posting again goes over the same connection: the first answer was released.
                NewFolder("Orare", () => Find<Button>(preview, "generateBtn").PerformClick());
            }
            finally
            {
                // Restored in finally so a failing test does not leave later requests pointing at
                // a stopped listener.
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
            }

            string request, again;
            // Both requests must arrive, each within 10 seconds.
            Assert.True(requests.TryTake(out request, 10000) && requests.TryTake(out again, 10000));
            // One connection for two posts means the client kept the first connection open and
            // reused it.
            Assert.Equal(1, connections[0]);
            Assert.StartsWith("POST http://schedules.example/BelroRio/TeacherUtilInsertJsonToDatabase.php ", request);
            // The body starts after the blank line that ends the head.
            string json = request.Substring(request.IndexOf("\r\n\r\n") + 4);
            // themeId is "5", the index chosen in the preview's themeBox.
            Assert.Equal("{\"luni\":\"" + ExpectedDay(0) + "\",\"marti\":\"" + ExpectedDay(1) + "\",\"miercuri\":\"" + ExpectedDay(2)
                + "\",\"joi\":\"" + ExpectedDay(3) + "\",\"vineri\":\"" + ExpectedDay(4) + "\",\"themeId\":\"5\"}", json);
        }

        /// <summary>
        /// Answers every HTTP request with 200 and a short body, keeping each connection open for
        /// the next request; counts the connections.
        /// </summary>
        private static void Serve(TcpListener server, BlockingCollection<string> requests, int[] connections)
        {
            // Runs until server.Stop makes AcceptTcpClient throw, which ends this task.
            while (true)
            {
                TcpClient client = server.AcceptTcpClient();
                connections[0]++;
                // Each connection gets its own loop, which ends when ReceiveOne throws because the
                // client closed.
                Task.Run(() => { while (true) requests.Add(ReceiveOne(client.GetStream())); });
            }
        }

        /// <summary>
        /// Reads one HTTP request (head and body) and answers it.
        /// </summary>
        private static string ReceiveOne(NetworkStream stream)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[4096];
            int bodyStart = -1, length = 0;
            // Keeps reading until the head is seen and the text reaches the body start plus
            // Content-Length; the count is in characters, equal to bytes for an ASCII body.
            while (bodyStart < 0 || text.Length < bodyStart + length)
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                // A read of zero bytes means the client closed the connection.
                if (n == 0) throw new IOException("closed");
                text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                string s = text.ToString();
                // The head is parsed once, on the first read that completes it.
                if (bodyStart < 0 && s.Contains("\r\n\r\n"))
                {
                    bodyStart = s.IndexOf("\r\n\r\n") + 4;
                    string header = s.Split(new[] { "\r\n" }, StringSplitOptions.None)
                        .First(h => h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase));
                    // "Content-Length:" has 15 characters, so what follows is the number.
                    length = int.Parse(header.Substring(15).Trim());
                }
            }
            // Content-Length 15 matches the 15-character body exactly, so the client can read the
            // whole answer and reuse the connection.
            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 15\r\n\r\n{\"result\":\"ok\"}");
            stream.Write(answer, 0, answer.Length);
            return text.ToString();
        }

        [Fact]
        public void BackFromThePreviewKeepsTheChoices()
        {
            OrarPreview preview = FillAndPreview();
            // One preview at a time: a second one is refused while this one is open.
            Assert.Throws<ArgumentException>(() => WindowManager.getInstance().registerOrarPreview(new OrarPreview(null, null)));

            // Back closes the preview and must bring back the creator with its earlier values.
            Find<Button>(preview, "backButton").PerformClick();
            Assert.Empty(Open<OrarPreview>());
            OrarCreator creator = Open<OrarCreator>().Single();
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(Starts[i], Find<TextBox>(creator, "startTimeBox" + i).Text);
                Assert.Equal(Ends[i], Find<TextBox>(creator, "endTimeBox" + i).Text);
                // The combo was set to index i+1, and this list holds its items from index 1 on,
                // so item i of the list is the one selected.
                Assert.Equal("AVAP CLM CLR DP EF MEM MM Opțional".Split(' ')[i], Find<ComboBox>(creator, "lessonBox" + i + "_0").SelectedItem);
                Assert.Equal(i + 4, Find<ComboBox>(creator, "lessonBox" + i + "_1").SelectedIndex);
                // Row 5 was never set and stays at index 0.
                Assert.Equal(0, Find<ComboBox>(creator, "lessonBox" + i + "_5").SelectedIndex);
            }
        }
    }
}
