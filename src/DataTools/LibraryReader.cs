/*
 * Reads named entries from a packed library stored under the Libraries folder next to the
 * executable. The constructor deserializes two index dictionaries from <name>LM.bin and
 * <name>M.bin, which map each entry name to its length and its byte offset in <name>.bin. getFile
 * uses both maps to slice an entry out of the data file, and getImage decodes that slice into an
 * Image. Every name looked up must be a key in both maps.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BelroRio.DataTools
{
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Resources;
    using System.Collections;
    using System.Drawing.Imaging;

    public class LibraryReader
    {
        private Dictionary<string, long> filePositionMap;
        private Dictionary<string, long> fileLengthMap;
        private string libraryName;
        /// <summary>
        /// Copies the index keys into a new list, so changes to the list leave the map untouched.
        /// The order is the dictionary's enumeration order.
        /// </summary>
        public List<string> fileList
        {
            get
            {

                string[] array = new string[filePositionMap.Keys.Count];
                
                filePositionMap.Keys.CopyTo(array, 0);
                return new List<string>(array);
            }
        }
        private  Point [] luniPositions = new Point[]{
            new Point(202,823),
            new Point(202,1068),
            new Point(202,1313),
            new Point(202,1561),
            new Point(202,1807),
            new Point(202,2054)
        };

        private Point[] martiPositions = new Point[]{
            new Point(838,823),
            new Point(838,1068),
            new Point(838,1313),
            new Point(838,1561),
            new Point(838,1807),
            new Point(838,2054)
        };


        private Point[] miercuriPositions = new Point[]{
            new Point(1476,823),
            new Point(1476,1068),
            new Point(1476,1313),
            new Point(1476,1561),
            new Point(1476,1807),
            new Point(1476,2054)
        };


        private Point[] joiPositions = new Point[]{
            new Point(2112,823),
            new Point(2112,1068),
            new Point(2112,1313),
            new Point(2112,1561),
            new Point(2112,1807),
            new Point(2112,2054)
        };


        private Point[] vineri = new Point[]{
            new Point(2746,823), 
            new Point(2746,1068),
            new Point(2746,1313),
            new Point(2746,1561),
            new Point(2746,1807),
            new Point(2746,2054)
        
        };

        /// <summary>
        /// Restricts the deserializer to types from the assembly that defines string. Only the
        /// Dictionary&lt;string, long&gt;, its pair types and string equality comparers are
        /// accepted. Any other type name throws a SerializationException, which stops
        /// deserialization of that index file.
        /// </summary>
        private sealed class IndexBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && type.Assembly == typeof(string).Assembly
                    && (type == typeof(Dictionary<string, long>)
                        || type == typeof(KeyValuePair<string, long>)
                        || type == typeof(KeyValuePair<string, long>[])
                        || typeof(IEqualityComparer<string>).IsAssignableFrom(type)))
                    return type;
                throw new SerializationException("Unexpected type in library index: " + typeName);
            }
        }
    
        public LibraryReader(string libraryName)
        {
            this.libraryName = libraryName;

            BinaryFormatter bFormat = new BinaryFormatter();
            bFormat.Binder = new IndexBinder();
            using (FileStream lmIndexReader = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries", libraryName + "LM.bin"), FileMode.Open, FileAccess.Read))
            using (FileStream mIndexReader = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries", libraryName + "M.bin"), FileMode.Open, FileAccess.Read))
            {
                // The lengths come from the LM file and the offsets from the M file. Swapping the
                // two files would make getFile read the wrong bytes.
                this.fileLengthMap = bFormat.Deserialize(lmIndexReader) as Dictionary<string, long>;            
                this.filePositionMap=bFormat.Deserialize(mIndexReader) as Dictionary<string, long>;                                
            
            

                lmIndexReader.Close();
                mIndexReader.Close();
            }

        }

        /// <summary>
        /// Opens the data file on each call, with shared read access, so several readers can load
        /// entries at once. A name missing from either map throws KeyNotFoundException.
        /// </summary>
        public byte[] getFile(string name)
        {
            using (FileStream reader = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Libraries", libraryName + ".bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                reader.Position = filePositionMap[name];
                

                // The buffer is sized from the length index. The read starts at the offset taken
                // from the position index.
                byte[] file = new byte[fileLengthMap[name]];
                reader.Read(file, 0, (int)fileLengthMap[name]);

                reader.Close();

              
                return file;
            }
        }

        /// <summary>
        /// Loads the entry's bytes and decodes them with ByteArrayToImage, so the entry must hold
        /// an image format that GDI+ can read.
        /// </summary>
        public Image getImage(string name)
        {
            byte[] img = getFile(name);
            return LibraryReader.ByteArrayToImage(img);
        }

        public static Image ByteArrayToImage(byte[] imageSource)
        {
            // The stream is left open: GDI+ may read from it for as long as the image lives.
            MemoryStream ms = new MemoryStream(imageSource, 0, imageSource.Length);
            return Image.FromStream(ms);
        }

      
    }


}
