/*
 * Builds a class door label as a background job. DoWork loads a base label image and may draw a
 * numbered theme overlay over it. It then writes the class name, teacher title and teacher name in
 * a fixed blue, and saves the result as Eticheta.jpg in a new Etichete child folder. Once the work
 * has completed, imageLocation points at that folder; it stays unset if saving fails, because it
 * is assigned only after Save returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BelroRio.DataTools;


namespace BelroRio.Generators {
    public class EtichetaGenerator : BackgroundWorker {
        private string className;
        private string teacherTitle;
        private string teacherName;
        public DirectoryInfo imageLocation;
        private int themeIndex;
        private string themeName;
        
        

        public EtichetaGenerator(string className, string teacherTitle, string teacherName, int themeIndex, string themeName) {
            this.className = className;
            this.teacherTitle = teacherTitle;
            this.teacherName = teacherName;
            this.themeIndex = themeIndex;
            this.themeName = themeName;

            DoWork += GenerateEticheta;
        }

        private void GenerateEticheta(object sender, DoWorkEventArgs e) {
            LibraryReader reader = new LibraryReader("usa");

            var original = reader.getImage("eticheta usa clasa.png");

            var classNamePosition = new Rectangle(1270, 600, 2082, 806); // rectangle in which the name of the class is to be placed
            var teacherPosition = new Rectangle(175, 1800, 3216, 340); // rectangle in which the teacher name is to be placed

            var teacherTitlePosition = new Point(1210, 1556); // point at which the teacher title (doamna/domnul) is to be placed

            StringFormat centeredStringFormat = new StringFormat();
            centeredStringFormat.Alignment = StringAlignment.Center;
            centeredStringFormat.LineAlignment = StringAlignment.Center;

            var color = Color.FromArgb(19, 82, 146); // color text
            SolidBrush brush = new SolidBrush(color);

            var g = Graphics.FromImage(original);

            // A theme index of 0 or below means no overlay. Otherwise the file name is the index
            // followed by the theme name, so 3 and "Spring" give "3Spring-ETICHETA.PNG". The
            // overlay is drawn at the origin before any text, so the text stays on top.
            if(themeIndex >= 1){
                LibraryReader themeReader = new LibraryReader("custom");
                
                using (Image themeImage = themeReader.getImage(themeIndex + themeName + "-ETICHETA.PNG"))
                    g.DrawImage(themeImage, 0 , 0);
            }

            if (!string.IsNullOrEmpty(className)) {
                using (var font = new Font("Arial", 50, FontStyle.Bold)) {
                    g.DrawString(className.ToUpper(), font,
                            brush, classNamePosition, centeredStringFormat);
                }
            }

            if (!string.IsNullOrEmpty(teacherTitle)) {
                using (var font = new Font("Arial", 22, FontStyle.Bold)) {
                    centeredStringFormat.Alignment = StringAlignment.Near;
                    centeredStringFormat.LineAlignment = StringAlignment.Near;
                    g.DrawString(teacherTitle.ToUpper(), font,
                            brush, teacherTitlePosition);
                
                }
            }

            if (!string.IsNullOrEmpty(teacherName)) {
                Font font = new Font("Arial", 6, FontStyle.Bold);
                // Center alignment is set again because the title block above switched the shared
                // format to Near.
                centeredStringFormat.Alignment = StringAlignment.Center;
                centeredStringFormat.LineAlignment = StringAlignment.Center;
                
                // The 6 pt size is never used, since fitFont keeps only the family and style and
                // returns a new Font, so the starting font is disposed after the call.
                var originalFont = font;
                font = fitFont(teacherName, font, centeredStringFormat, g, teacherPosition);
                if (originalFont != font)
                    originalFont.Dispose();

                g.DrawString(teacherName.ToUpper(), font,
                        brush, teacherPosition, centeredStringFormat);
                font.Dispose();
            }

            
            string nextFolder = PathHelper.getNextChildPath("Etichete", "Eticheta");

            // The Graphics and brush are released before saving. The finally block disposes the
            // bitmap even if Save throws, and the exception then ends the job before imageLocation
            // is set.
            g.Dispose();
            brush.Dispose();
            try {
                original.Save(Path.Combine(nextFolder, "Eticheta.jpg"), ImageFormat.Jpeg);
            } finally {
                original.Dispose();
            }

            imageLocation = new DirectoryInfo(nextFolder);
        }

        /// <summary>
        /// Finds the largest whole point size at which the upper-cased text, wrapped to the
        /// rectangle width, stays shorter than the rectangle. Sizes grow from 1 until the measured
        /// height reaches position.Height, and the size one below that is returned. For example, if
        /// 41 is the first size to measure 340 px or more for a 340 px box, a 40 pt font comes
        /// back. Each probe font is disposed before the next one is made, and the caller owns the
        /// returned font.
        /// </summary>
        private Font fitFont(string text, Font font, StringFormat format, Graphics target, Rectangle position) {
            int fontSize = 1;

            Font newFont = new Font(font.FontFamily, fontSize, font.Style);
            int virtualHeight = Size.Round(target.MeasureString(text.ToUpper(), newFont, position.Width, format)).Height;
            

            while (virtualHeight < position.Height) {
                newFont.Dispose();
                fontSize++;
                newFont = new Font(font.FontFamily, fontSize, font.Style);
                virtualHeight = Size.Round(target.MeasureString(text.ToUpper(), newFont, position.Width, format)).Height;
            }

            newFont.Dispose();
            newFont = new Font(font.FontFamily, fontSize - 1, font.Style);
            return newFont;

        }
    }

    
}
