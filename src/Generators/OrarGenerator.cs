/*
 * Renders a weekly timetable image as a background job. DoWork loads the timetable background and
 * may draw a theme overlay. It then loads eight subject images, writes each lesson time range
 * along the top row and places a subject image in every filled day and period slot. The result is
 * left in the public original field rather than saved, so callers read it after the work
 * completes. The subject images are disposed at the end, while original stays alive.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using BelroRio.DataTools;

namespace BelroRio.Generators {
    public class OrarGenerator : BackgroundWorker {
        public Image original;
        private Point[][] dayPositions;
        private List<int[]> lessons;
        private List<OrarTime> times;
        /// <summary>
        /// These are the top-left corners of the six period slots in the first day column. The
        /// other day arrays share these y values and differ only in x, and dayPositions[i] picks
        /// the array for row i of lessons.
        /// </summary>
        private Point[] luniPositions = {
                                            new Point(202,823),
                                            new Point(202,1068),
                                            new Point(202,1313),
                                            new Point(202,1561),
                                            new Point(202,1807),
                                            new Point(202,2052),
                                        };
        private Point[] martiPositions = {
                                             new Point(838, 823),
                                             new Point(838, 1068),
                                             new Point(838, 1313),
                                             new Point(838, 1561),
                                             new Point(838, 1807),
                                             new Point(838, 2052),
                                         };
        private Point[] miercuriPositions = {
                                               new Point(1476,823),
                                               new Point(1476,1068),
                                               new Point(1476,1313),
                                               new Point(1476,1561),
                                               new Point(1476,1807),
                                               new Point(1476,2052),
                                           };
        private Point[] joiPositions = {
                                          new Point(2112,823),
                                          new Point(2112,1068),
                                          new Point(2112,1313),
                                          new Point(2112,1561),
                                          new Point(2112,1807),
                                          new Point(2112,2052),
                                      };
        private Point[] vineriPositions = {
                                              new Point(2746,823),
                                              new Point(2746,1068),
                                              new Point(2746,1313),
                                              new Point(2746,1561),
                                              new Point(2746,1807),
                                              new Point(2746,2052),
                                          };

        /// <summary>
        /// These are the anchor points for up to five time labels, one per column. DrawTimeText
        /// shifts each one left by xOffset and up by yOffset before drawing.
        /// </summary>
        private Point[] timePositions= {
                                           new Point(294,723),
                                           new Point(929,723),
                                           new Point(1568,723),
                                           new Point(2198,723),
                                           new Point(2831,723),
                                       };


        private string fontName;
        private int smallFontSize;
        private Color writeColor;
        private LibraryReader orarReader;
        private byte[] originalOrarBytes;
        private byte[][] lessonNamesBytes;
        private Image[] lessonNameImages;
        // offsets in order to allign the text
        private int xOffset;
        private int yOffset;
        private int themeIndex;
        private string themeName;

        public OrarGenerator(List<int[]> lessons, List<OrarTime> times, string fontName, int fontSize, Color writeColor, int themeIndex, string themeName) {
            dayPositions = new Point[5][];
            dayPositions[0] = luniPositions;
            dayPositions[1] = martiPositions;
            dayPositions[2] = miercuriPositions;
            dayPositions[3] = joiPositions;
            dayPositions[4] = vineriPositions;

            this.lessons = lessons;
            this.times = times;
            this.fontName = fontName;
            this.smallFontSize = fontSize;
            this.writeColor   = writeColor;
            this.themeIndex = themeIndex;
            this.themeName = themeName;

            // With these offsets the first time label starts at (294 - 65, 723 - 50) = (229, 673).
            xOffset = 65;
            yOffset = 50;

            orarReader = new LibraryReader("orar");
            
            DoWork+= generateOrar;
        }


        public void generateOrar(object sender, DoWorkEventArgs e) {
            
            
            originalOrarBytes = orarReader.getFile("orar-bg2.jpg");


            original = LibraryReader.ByteArrayToImage(originalOrarBytes);

            // An index of 1 or more loads the index, then the theme name, then "-ORAR.PNG", and
            // draws it over the background at the origin before any text or subject images.
            if(themeIndex >= 1){
                LibraryReader themeReader = new LibraryReader("custom");
                using (var g = Graphics.FromImage(original))
                using (Image themeImage = themeReader.getImage(themeIndex + themeName + "-ORAR.PNG"))
                    g.DrawImage(themeImage, 0 ,0 );
            }


            // The order of this array defines the lesson codes: code 1 draws avap.png, code 2
            // clm.png, and so on up to code 8 for optional.png, because code k selects
            // lessonNameImages[k - 1].
            lessonNamesBytes    = new byte[8][];
            lessonNamesBytes[0] = orarReader.getFile("avap.png");
            lessonNamesBytes[1] = orarReader.getFile("clm.png");
            lessonNamesBytes[2] = orarReader.getFile("clr.png");
            lessonNamesBytes[3] = orarReader.getFile("dp.png");
            lessonNamesBytes[4] = orarReader.getFile("ef.png");
            lessonNamesBytes[5] = orarReader.getFile("mem.png");
            lessonNamesBytes[6] = orarReader.getFile("mm.png");
            lessonNamesBytes[7] = orarReader.getFile("optional.png");

            lessonNameImages = new Image[lessonNamesBytes.Length];
            for (int i = 0; i < lessonNameImages.Length; i++)
                lessonNameImages[i] = LibraryReader.ByteArrayToImage(lessonNamesBytes[i]);

            using (var myFont = new Font(fontName, smallFontSize)) {
                // draw time texts
                for (int i = 0; i < times.Count; i++) {
                    // Time entry i uses timePositions[i], so times can hold at most five entries.
                    // The text is the start, a spaced dash, then the end.
                    DrawTimeText(myFont, original, times[i].getStart() + " - " + times[i].getEnd(),
                                timePositions[i], xOffset, yOffset);
                }

                // draw subject images
                for (int i = 0; i < lessons.Count; i++) {
                    // Row i of lessons is one day column and entry j is its period slot, so rows
                    // map onto the five dayPositions arrays and entries onto the six slots. A 0
                    // leaves the slot empty.
                    for (int j = 0; j < lessons[i].Length; j++) {
                        if (lessons[i][j] != 0) {
                            // The subject image is drawn at its own size, with its top-left corner
                            // at the slot point.
                            DrawLessonImage(original, lessonNameImages[lessons[i][j] - 1], dayPositions[i][j]);

                        }
                    }
                }
            }
            // Only the subject images are released here; original is handed on to the caller.
            foreach (Image lessonNameImage in lessonNameImages)
                lessonNameImage.Dispose();
            
        }

        /// <summary>
        /// Opens a Graphics and a brush for each call and disposes both. The point is truncated to
        /// int after the offsets are subtracted, and DrawString with a point draws unwrapped text
        /// starting there.
        /// </summary>
        private void DrawTimeText(Font myFont, Image original, string timeText, PointF textDrawPoint, int xOffset, int yOffset) {
            Graphics g = Graphics.FromImage(original);

            float textX = textDrawPoint.X - xOffset;
            var brush = new SolidBrush(writeColor);

            g.DrawString(timeText, myFont, brush, new Point((int) textX, (int) textDrawPoint.Y - yOffset));
            brush.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Opens its own Graphics for each image, so every call is independent of the others.
        /// </summary>
        private void DrawLessonImage(Image original, Image lessonImage, PointF lessonDrawPoint) {
            Graphics g = Graphics.FromImage(original);

            g.DrawImage(lessonImage, lessonDrawPoint);
            g.Dispose();
        }
    }
 }
