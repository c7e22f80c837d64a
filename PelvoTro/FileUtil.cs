/*
 * Opens file streams paired with a text writer, text reader or binary writer, and uses them to
 * write a whole string to a file, read a whole file or part of it into a string, and choose an
 * unused temporary filename. The Create methods hand both objects back through out parameters.
 * When the path is null both stay null, so callers must check them before use.
 */
using System;
using System.IO;



namespace PelvoTro
{
	public sealed class FileUtil
	{
		/// <summary>
		/// Append mode opens or creates the file and seeks to its end so new text follows existing
		/// content, while FileMode.Create truncates. Other processes may read the file while it is
		/// open.
		/// </summary>
		public static void CreateFileStream(string sPathname, bool bAppend, bool bAutoFlush, out FileStream oFileStream, out StreamWriter oStreamWriter)
		{
      oFileStream=null;
      oStreamWriter=null;
			if(sPathname!=null)
			{
				if(bAppend)
				{
					oFileStream= new FileStream(sPathname, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
					oFileStream.Seek(0,SeekOrigin.End);
				}
				else
				{
					oFileStream= new FileStream(sPathname, FileMode.Create, FileAccess.Write, FileShare.Read);
				}
					
				oStreamWriter = new StreamWriter(oFileStream);	//Create Streamwriter object
				// With AutoFlush set, each write reaches the file stream at once.
				oStreamWriter.AutoFlush=bAutoFlush;
			}
		}
 
		public static void CreateReadStream(string sPathname, out FileStream oFileStream, out StreamReader  oStreamReader)
		{
      oFileStream=null;
      oStreamReader=null;

			if(sPathname!=null)
			{
        // FileMode.Open throws if the file is missing. FileShare.ReadWrite lets a file still held
        // open for writing be read, as GetLogFileString does with the open log file.
        oFileStream= new FileStream(sPathname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				oStreamReader = new StreamReader(oFileStream);	//Create Streamreader object				
			}
		}

		public static void CreateBinaryStream(string sPathname, bool bAppend, out FileStream oFileStream, out BinaryWriter oBinaryWriter)
		{
			oFileStream=null;
			oBinaryWriter=null;

			if(sPathname!=null)
			{
				if(bAppend)
				{
					// The binary stream is opened for read and write access, unlike the text
					// writer.
					oFileStream= new FileStream(sPathname, FileMode.OpenOrCreate, FileAccess.ReadWrite , FileShare.Read);
					oFileStream.Seek(0,SeekOrigin.End);
				}
				else
					oFileStream= new FileStream(sPathname, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
					
				oBinaryWriter = new BinaryWriter(oFileStream);	//Create Binarywriter object
			}
		}

    public static void StringToFile(string sPathname, string sBuffer)
    {
      FileStream oFileStream;
      StreamWriter oStreamWriter;

      // The path must not be null, or both streams come back null. Any existing file is
      // overwritten.
      CreateFileStream(sPathname, false, true, out oFileStream, out oStreamWriter);
      oStreamWriter.Write(sBuffer);
      oStreamWriter.Close();
      oFileStream.Close();
    }

    public static string FileToString(string sPathname)
    {
      // Returns null for a null path, otherwise the whole file text. A missing file raises the
      // open exception to the caller.
      if (sPathname == null)
        return null;

      FileStream oFileStream;
      StreamReader oStreamReader;

      CreateReadStream(sPathname, out oFileStream, out oStreamReader);

      string sBuffer = oStreamReader.ReadToEnd();
      oStreamReader.Close();
      oFileStream.Close();
      return sBuffer;		// return single string value
    }

		/// <summary>
		/// nDirection 1 reads the tail: it starts lLines*128 bytes before the end, assuming about
		/// 128 bytes per line, and reads every remaining line. Any other value reads up to lLines
		/// lines from the start. Example: lLines 10 on a 5000-byte file starts at byte 3720, so the
		/// first line read may be partial. Each line is followed by sEndOfLine.
		/// </summary>
		public static string FileToString(string sPathname, long lLines, string sEndOfLine, int nDirection)
		{
			FileStream oFileStream=null;
			StreamReader oStreamReader=null;
			string sBuffer=null;
		
			try
			{
				CreateReadStream(sPathname, out oFileStream, out oStreamReader);
			}
			catch(Exception oException)
			{
				// An open failure is kept as text at the start of the result instead of being
				// thrown.
				sBuffer=sBuffer+"--** "+oException.Message+" **--";
			}			
			try
			{
				if(nDirection==1)	//Forward
				{
					// An empty file returns null.
					if(oStreamReader.BaseStream.Seek(0, SeekOrigin.End)<=0)
						return null;
					if(oStreamReader.BaseStream.Length < (lLines*128))
						oStreamReader.BaseStream.Seek(0, SeekOrigin.Begin);
					else
						oStreamReader.BaseStream.Seek(-(lLines*128), SeekOrigin.Current);
					
					// Peek returns -1 at end of stream, and a 0 character also ends the loop.
					while(oStreamReader.Peek()>0)
					{		
						sBuffer+=oStreamReader.ReadLine();
						sBuffer+=sEndOfLine;
					}
				}
				else
				{
					for(long lCounter=0; lCounter<lLines; lCounter++)
					{
						if(oStreamReader.Peek()<=0)
							break;

						sBuffer+=oStreamReader.ReadLine();
						sBuffer+=sEndOfLine;
					}
				}
			}
			catch(System.OutOfMemoryException oException)
			{
				sBuffer+=string.Format("--** Out of Memory **-- {0}", oException.Message);
			}		
			catch(Exception oException)
			{
				sBuffer+=string.Format("--** {0} **--", oException.Message);
			}		
			finally
			{
				if(oStreamReader!=null)
					oStreamReader.Close();
			}
			return sBuffer;
		}
    public static string GetTempFilename(string sPrefix, string sDirectory, string sExtension)
    {
      return GetTempFilename(sPrefix, sDirectory, sExtension, new Random());
    }

    /// <summary>
    /// Builds directory\prefix + hour, minute and millisecond digits + random number + .extension,
    /// drawing a new random number until no file of that name exists. Example: prefix "tmp" at
    /// 14:05 and 123 ms gives "tmp145123" followed by the random digits. The file itself is not
    /// created.
    /// </summary>
    public static string GetTempFilename(string sPrefix, string sDirectory, string sExtension, Random oRandomObject)
    {
      string sFilename;
      DateTime oDateTime=DateTime.Now;

      if (oRandomObject==null)
      {
        oRandomObject=new Random();
      }

      string sUniquifier=string.Format("{0}{1}{2}",oDateTime.Hour, oDateTime.Minute, oDateTime.Millisecond);
      do
      {
        sFilename=string.Format("{0}\\{1}{2}{3}.{4}", sDirectory, sPrefix, sUniquifier, oRandomObject.Next().ToString(), sExtension);
      } while(File.Exists(sFilename));

      return sFilename;
    }
  }
}
