using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Collections;

namespace PelvoTro
{
    #region class ZipUtil
    internal sealed class ZipUtil
    {
        /// <summary>
        /// Packs one file into a new archive at ZippedFile, overwriting it. BlockSize is the read
        /// buffer size and must be above zero.
        /// </summary>
        public static void ZipFile(string FileToZip, string ZippedFile, int CompressionLevel, int BlockSize)
        {
            //Check that our file exists
            if (!File.Exists(FileToZip))
            {
                throw new FileNotFoundException("The specified file " + FileToZip + " could not be found. Zipping aborderd");
            }

            //Create our streams
            FileStream StreamToZip = new FileStream(FileToZip, FileMode.Open, FileAccess.Read);
            FileStream ZipFile = File.Create(ZippedFile);
            ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);
            // The entry name is the full path as given, not just the file name as in ZipFiles.
            ZipEntry ZipEntry = new ZipEntry(FileToZip);

            // The level is set after PutNextEntry, and the entry uses it since no data has been
            // written yet.
            ZipStream.PutNextEntry(ZipEntry);
            ZipStream.SetLevel(CompressionLevel);

            //Read the file and fill our buffer
            byte[] buffer = new byte[BlockSize];
            int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);

            // Make sure we write out our first buffer read
            ZipStream.Write(buffer, 0, sizeRead);
            try
            {
                // Loops until the byte total reaches the file length; if the file shrinks while
                // being read, Read returns 0 and the loop never ends.
                while (sizeRead < StreamToZip.Length)
                {
                    //Continue reading and writing
                    int val = StreamToZip.Read(buffer, 0, buffer.Length);
                    ZipStream.Write(buffer, 0, val);

                    sizeRead += val;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            ZipStream.Finish();
            ZipStream.Close();
            StreamToZip.Close();
        }

        /// <summary>
        /// Packs every key of oFiles as a file path into one archive; the values are not used. A
        /// missing file throws with ZippedFile closed and incomplete.
        /// </summary>
        public static void ZipFiles(PelvoTro.HashtableEx oFiles, string ZippedFile, int CompressionLevel, int BlockSize)
        {
            string strFile = null;

            // Create zipstreams
            FileStream ZipFile = File.Create(ZippedFile);
            ZipOutputStream ZipStream = new ZipOutputStream(ZipFile);
            FileStream StreamToZip = null;

            IDictionaryEnumerator ofileEnum = oFiles.GetEnumerator();
            while (ofileEnum.MoveNext())
            {
                strFile = ofileEnum.Key.ToString();

                //Check that our file exists
                if (!File.Exists(strFile))
                {
                    ZipFile.Close();
                    throw new FileNotFoundException("The specified file " + strFile + " could not be found.");
                }

                StreamToZip = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                // Entries take only the file name, so two paths with the same name give duplicate
                // entries.
                ZipEntry ZipEntry = new ZipEntry(Path.GetFileName(strFile));

                ZipStream.PutNextEntry(ZipEntry);
                ZipStream.SetLevel(CompressionLevel);

                //Read the file and fill our buffer
                byte[] buffer = new byte[BlockSize];
                int sizeRead = StreamToZip.Read(buffer, 0, buffer.Length);

                // Make sure we write out our first buffer read
                ZipStream.Write(buffer, 0, sizeRead);
                try
                {
                    while (sizeRead < StreamToZip.Length)
                    {
                        //Continue reading and writing
                        int val = StreamToZip.Read(buffer, 0, buffer.Length);
                        ZipStream.Write(buffer, 0, val);

                        sizeRead += val;
                    }
                }
                catch (Exception ex)
                {
                    StreamToZip.Close();
                    ZipFile.Close();
                    throw ex;
                }
                StreamToZip.Close();
            }
            ZipStream.Finish();
            ZipStream.Close();
        }
    }//end of class ZipUtil
    #endregion
}
