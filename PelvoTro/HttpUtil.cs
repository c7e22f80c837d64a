using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections;
using System.Collections.Specialized;

namespace PelvoTro
{
	public class HttpUtil
	{
		public enum CharsetTypes {US_ASCII, ISO_8859_1};

		/// <summary>
		/// Decodes the body with ISO-8859-1 when asked, otherwise ASCII, and returns it whole. The
		/// request times out after 30 seconds and asks for US English content.
		/// </summary>
		public static string GetWebPage(string sUrl, CharsetTypes nCharset)
		{
			string sHomepage;
			WebResponse oWebResponse;
			Encoding oEncodingSource=Encoding.ASCII;
			WebRequest oWebRequest;

			switch(nCharset)
			{
				case CharsetTypes.ISO_8859_1:
					oEncodingSource=Encoding.GetEncoding("iso-8859-1");
					break;
				case CharsetTypes.US_ASCII:
        default:
        {
 					oEncodingSource=System.Text.Encoding.ASCII;
          break;
        }				
			}
			
			oWebRequest=WebRequest.Create(sUrl);
			oWebRequest.Timeout=30000;			
			oWebRequest.Headers.Add("Accept-Language", "en-us");

			oWebResponse=oWebRequest.GetResponse();
			using(StreamReader oStreamReader = new StreamReader(oWebResponse.GetResponseStream(), oEncodingSource))
			{		
				sHomepage=oStreamReader.ReadToEnd();	
				oStreamReader.Close();
			}

			return sHomepage;
		}

		/// <summary>
		/// Streams the response body into sPathname in 1 KB chunks. The target file is created
		/// before the request is sent, so a failed request returns false with an empty file already
		/// on disk.
		/// </summary>
		public static bool SaveWebImage(string sUrl, string sPathname)
		{
			WebResponse oWebResponse;
			FileStream oFileStream=null;
			BinaryWriter oBinaryWriter=null;
			Stream oStream=null;
			WebRequest oWebRequest=null;

			if(sUrl==""||sUrl==null)
			{
				return false;
			}

			FileUtil.CreateBinaryStream(sPathname, false, out oFileStream, out oBinaryWriter);
			oWebRequest=WebRequest.Create(sUrl);
			oWebRequest.ContentType="image/gif";
			try
			{
				oWebResponse=oWebRequest.GetResponse();
			}
			catch(Exception)
			{
				oFileStream.Close();
				oBinaryWriter.Close();
				return false;
			}

			//Streaming this data out is the hard part
			oStream=oWebResponse.GetResponseStream();
			byte[] oBuffer = new byte[1024];
			int bytesRead=0;
			// The last Read returns 0, so the final Write adds nothing before the loop stops.
			do
			{
				bytesRead = oStream.Read (oBuffer, 0, 1024);
				oBinaryWriter.Write(oBuffer,0,bytesRead);
			} while (bytesRead > 0);

			oStream.Close();
			oFileStream.Close();
			oBinaryWriter.Close();
			return true;
		}

		/// <summary>
		/// Reads the whole response into memory and returns it Base64-encoded through sBuffer. The
		/// content type comes from an extension found anywhere in the URL, and when several match,
		/// the .png check runs last and wins. A response with unknown length (ContentLength -1)
		/// returns false.
		/// </summary>
		public static bool SaveWebImage(string sUrl, out string sBuffer)
		{
			WebResponse oWebResponse;
			byte[] oBuffer=null;
			int nSourceStreamPosition=0;
			int nBytesRead=0;
			int nBufferSize=1024;

			sBuffer=null;

			if(sUrl==""||sUrl==null)
			{
				return false;
			}

			WebRequest oWebRequest=WebRequest.Create(sUrl);
			if(sUrl.ToLower().IndexOf(".gif")>-1)
				oWebRequest.ContentType="image/gif";
			if(sUrl.ToLower().IndexOf(".jpg")>-1)
				oWebRequest.ContentType="image/jpeg";
			if(sUrl.ToLower().IndexOf(".png")>-1)
				oWebRequest.ContentType="image/png";
			try
			{
				oWebResponse=oWebRequest.GetResponse();
			}
			catch(Exception)
			{
				return false;
			}
			
			Stream oStream=oWebResponse.GetResponseStream();
			long lResponseLength=oWebResponse.ContentLength;
			
			//Set BufferSize to contentlength
			if(lResponseLength>-1)
			{
				oBuffer = new byte[lResponseLength];
				
				// Each Read asks for at most 1024 bytes and is shrunk so it never runs past the
				// buffer. Example: length 2500 reads 1024, 1024 and then 452, and a zero-length
				// read then ends the loop.
				if(nBufferSize>lResponseLength)
				{
					nBufferSize=(int)lResponseLength;
				}
				
				//Streaming this data out is the hard part
				do
				{
					nBytesRead=oStream.Read (oBuffer, nSourceStreamPosition, nBufferSize);
					nSourceStreamPosition+=nBytesRead;
					if(nSourceStreamPosition+nBufferSize>lResponseLength)
					{
						nBufferSize=(int)lResponseLength-nSourceStreamPosition;
					}
				} while (nBytesRead > 0);

				sBuffer=Base64.ToBase64(oBuffer, (int)lResponseLength);
				oStream.Close();
			}
			else
			{
				oStream.Close();
				return false;
			}
			return true;
		}


		/// <summary>
		/// Fetches the page and rewrites its links for each of four attribute names. When
		/// bSaveToFiles is set, the result goes to the first free pageN.html in sDirectory
		/// (page1.html, then page2.html, and so on), and that path is returned. Otherwise
		/// sPagePathname stays null.
		/// </summary>
		public static void SavePageLocally(string sUrl, string sDirectory, bool bImageEmbed,bool bImageLocal,bool bSaveToFiles,
      out string sHtml, out Hashtable oImagePathnames, out string sPagePathname, CharsetTypes nCharset)
		{
			sHtml=null;
			sPagePathname=null;
			
			oImagePathnames=new Hashtable();

			//Grab the page
			sHtml=GetWebPage(sUrl, nCharset);
      string [] oTags = new string [4] {"src=", "href=", "action=", "background="};
	  foreach(string sTag in oTags)
      {
		FixHtml(sTag, sUrl, sDirectory, bImageEmbed, bImageLocal, bSaveToFiles, ref sHtml, ref oImagePathnames);
      }

			if(bSaveToFiles)
			{
				//Save the file to disk
				string sFilename="page1.html";
				int nCounter=1;

				sPagePathname=string.Format("{0}{1}{2}",sDirectory, Path.DirectorySeparatorChar, sFilename);
				//Check for no overwrites
				while(File.Exists(sPagePathname)==true)
				{
					nCounter++;
					sFilename="page"+nCounter.ToString()+".html";
					sPagePathname=string.Format("{0}{1}{2}",sDirectory, Path.DirectorySeparatorChar, sFilename);
				}

        FileStream oFileStream;
        StreamWriter oStreamWriter;

        FileUtil.CreateFileStream(sPagePathname, false, true, out oFileStream, out oStreamWriter);

				oStreamWriter.Write(sHtml);
				oStreamWriter.Close();

				oFileStream.Close();
			}			
		}

		/// <summary>
		/// Scans sHtml for every occurrence of sTag and rewrites the value that follows it. Two
		/// bases are worked out from sUrl: sUrlToUse is the page's directory and sUrlRoot is the
		/// site root or drive. For file paths, a path with no separator after its first character
		/// throws.
		/// </summary>
		public static void FixHtml(string sTag, string sUrl, string sDirectory, bool bImageEmbed,bool bImageLocal,bool bSaveToFiles,
      ref string sHtml, ref Hashtable oImagePathnames)
		{
			int stringEnd = 0;
			int nTagStart=0;
			string sHtmlLower;
			string sUrlOld, sUrlNew, sUrlRoot, sUrlToUse;
			
			sHtmlLower=sHtml.ToLower();	//Make a lowercase version for parsing
			StringCollection colImages = new StringCollection();
			StringCollection colFailedDownloads = new StringCollection();
			
			bool bInternetPath=(sUrl.IndexOf("http://")>-1 || sUrl.IndexOf("https://")>-1);
			string sSlash;
			if(bInternetPath)
			{
				sSlash="/";
				int nSlash=sUrl.LastIndexOf(sSlash);
				if(nSlash<8)
					sUrlToUse=sUrlRoot=sUrl;
				else
				{
					sUrlToUse=sUrl.Substring(0, nSlash);

					nSlash=sUrl.IndexOf(sSlash, sUrl.IndexOf("//")+2);
					if(nSlash>-1)
						sUrlRoot=sUrl.Substring(0, nSlash);
					else
						throw new Exception("Unable to determine base url");
				}
			}
			else
			{
				//Handle Trivial case
				sSlash=Path.DirectorySeparatorChar.ToString();
				int nSlash=sUrl.LastIndexOf(sSlash);
				if(nSlash<1)
					throw new Exception("Need to provide fully qualified pathname");
				
				sUrlToUse=sUrl.Substring(0, nSlash);
				// With backslash as the separator, "C:\dir\p.htm" gives the root "C:\" and the
				// base "C:\dir\".
				nSlash=sUrl.IndexOf(sSlash);
				if(nSlash>-1)
					sUrlRoot=sUrl.Substring(0, nSlash);
				else
					throw new Exception("Unable to determine base url");
			}

			if(!sUrlToUse.EndsWith(sSlash))
				sUrlToUse+=sSlash;

			if(!sUrlRoot.EndsWith(sSlash))
				sUrlRoot+=sSlash;

			// Each pass finds the next sTag and then resumes from that tag's '>'. If no '>'
			// follows, nTagEnd is -1 and the loop stops.
			while(nTagStart<sHtmlLower.Length && nTagStart>-1)
			{
				string sPath="";

				int nTagEnd= nTagStart;
	  
				nTagStart= sHtmlLower.IndexOf(sTag, nTagStart); 
				if(nTagStart==-1)
                {
                    return;
                }				
				
				nTagEnd= sHtmlLower.IndexOf(">", nTagStart);
				int nEqualSign= sHtmlLower.IndexOf("=", nTagStart);
				
				// sTag itself ends in '=', so this test mainly fails when the tag has no closing
				// '>'.
				if(nEqualSign< nTagEnd && nEqualSign>-1)
				{
					string sImageFn="";
					int nPathBegin=0;
				
 					//Find the beginning of the string 
					// Trying to Fix quotes URLs not quoted
					nPathBegin= sHtmlLower.IndexOf("\"", nTagStart);
					if (nPathBegin==-1 || nPathBegin > nTagEnd) 
					{
	                    nPathBegin= sHtmlLower.IndexOf("'", nTagStart);
		                if(nPathBegin==-1 || nPathBegin > nTagEnd) 
						{
							nPathBegin = nTagStart + sTag.Length;
						}
						else
						{
							nPathBegin++;
						}
              }
              else
              {
                nPathBegin++;
              }

				   	//Find the end of the string
					// There are variations of the acceptable delimiter to the URL such as a speace or >
					int nPathSingleQuote=0;
					int nPathSpace=0;
					stringEnd= sHtmlLower.IndexOf("\"", nPathBegin+1);
					nPathSingleQuote= sHtmlLower.IndexOf("'", nPathBegin+1);
					nPathSpace= sHtmlLower.IndexOf(" ", nPathBegin+1);

                    if (stringEnd==-1)
                      stringEnd = nTagEnd;
                    if (nPathSingleQuote==-1)
                      nPathSingleQuote = nTagEnd;
                    if (nPathSpace==-1)
                      nPathSpace = nTagEnd;
					
                    // The value ends at the nearest double quote, single quote or space after its
                    // start, and each of these falls back to '>' when absent. Example: <img
                    // src=x.gif> yields "x.gif".
                    stringEnd=Math.Min(stringEnd, Math.Min(nPathSingleQuote, nPathSpace));
				
					sPath = sHtml.Substring(nPathBegin, stringEnd-nPathBegin);
					sPath = sPath.Trim(new Char[] {' '});
 					
					if(sPath.Length==0 || sPath==null)
					{
						nTagStart= nTagEnd;
						continue;
					}

					// Values with none of the listed schemes count as relative and are rewritten.
					// Absolute values are rewritten too when embedding and they name a .gif, .jpg
					// or .png. IndexOf is used, so a scheme anywhere in the value counts.
					if((sPath.ToLower().IndexOf("http://")==-1 &&
						sPath.ToLower().IndexOf("mailto:")==-1 &&
						sPath.ToLower().IndexOf("ftp:")==-1 &&
						sPath.ToLower().IndexOf("gopher:")==-1 &&
						sPath.ToLower().IndexOf("telnet:")==-1 &&
						sPath.ToLower().IndexOf("wais:")==-1 &&
						sPath.ToLower().IndexOf("file:")==-1 &&
						sPath.ToLower().IndexOf("https:")==-1 &&
						sPath.ToLower().IndexOf("cid:")==-1) ||
						(bImageEmbed && (sPath.ToLower().IndexOf(".gif")>-1||sPath.ToLower().IndexOf(".jpg")>-1||sPath.ToLower().IndexOf(".png")>-1))
						)
					{
						if(sPath.IndexOf(sSlash)==0)
						{
							sUrlNew=sUrlRoot;
							if(sUrlNew.EndsWith(sSlash))
								sUrlNew=sUrlNew.Substring(0,sUrlNew.Length-1);
						}
						else
							sUrlNew=sUrlToUse;

						if(bImageEmbed && (sPath.ToLower().IndexOf(".gif")>-1||sPath.ToLower().IndexOf(".jpg")>-1||sPath.ToLower().IndexOf(".png")>-1))
						{
							int nSlash;

							// The local name is the text after the last '/' or '\', so images with
							// the same name from different folders share one local path.
							nSlash=sPath.LastIndexOfAny(new char[] {'/', '\\'});

							sImageFn=sPath.Substring(nSlash+1);
							if(bInternetPath)
							{
								//Find out if its a absolute or relative URL
								if(sPath.ToLower().IndexOf("http://")==-1 && sPath.ToLower().IndexOf("https://")==-1)
								{
									sUrlOld=sUrlNew;
									if(!sPath.StartsWith(sSlash))
										sUrlOld+=sSlash;
									sUrlOld+=sPath;
								}
								else
									sUrlOld=sPath;
							}
							else
							{
								if(sPath.IndexOf(sSlash)==-1)
									sUrlOld=sUrlNew+sSlash+sPath;
								else
									sUrlOld=sPath;
							}

							string sPathRealFn=string.Format("{0}{1}{2}",sDirectory, Path.DirectorySeparatorChar, sImageFn);
							
							bool bSuccess=true;
							
							if(bSaveToFiles)
							{
								bSuccess=true;
								//Don't download images that were already attempted
								if(colFailedDownloads.IndexOf(sUrlOld)==-1)
								{
									bSuccess=SaveWebImage(sUrlOld, sPathRealFn);
								}
								if(bSuccess)
								{
									sHtml=sHtml.Remove(nPathBegin, stringEnd-nPathBegin);
									if(bImageLocal)
										sUrlNew="file://"+sPathRealFn;
									else
										sUrlNew="cid:"+sImageFn;
								
									sHtml=sHtml.Insert(nPathBegin, sUrlNew);
									if(colImages.IndexOf(sUrlOld)==-1)
									{
										colImages.Add(sUrlOld);

										// Each local path is recorded once, with a null value here
										// because the image is on disk.
										if(!oImagePathnames.ContainsKey(sPathRealFn))
										{
											oImagePathnames.Add(sPathRealFn,null);
										}
									}
								}
							}
							else
							{
								string sBuffer=null;
								bSuccess=true;
								//Don't download images that were already attempted
								if(colFailedDownloads.IndexOf(sUrlOld)==-1)
								{
									// Here the image stays in memory, and its Base64 text becomes
									// the Hashtable value.
									bSuccess=SaveWebImage(sUrlOld, out sBuffer);
								}
								if(bSuccess)
								{
									sHtml=sHtml.Remove(nPathBegin, stringEnd-nPathBegin);
									if(bImageLocal)
										sUrlNew="file://"+sPathRealFn;
									else
										sUrlNew="cid:"+sImageFn;
								
									sHtml=sHtml.Insert(nPathBegin, sUrlNew);
									if(colImages.IndexOf(sUrlOld)==-1)
									{
										colImages.Add(sUrlOld);

										if(!oImagePathnames.ContainsKey(sPathRealFn))
										{
											oImagePathnames.Add(sPathRealFn,sBuffer);
										}
									}
								}
							}

							colFailedDownloads.Add(sUrlOld);
							//A failed download leaves the path in place, so the tag end stays where it is
							if(!bSuccess)
								sUrlNew=sPath;
						}
						else
						{
							sHtml=sHtml.Insert(nPathBegin, sUrlNew);
						}
						
						//Correct since you inserted another string
						nTagEnd+= sUrlNew.Length-sPath.Length;
					}
					// The lowercase copy is rebuilt after any edit so its indexes keep matching
					// sHtml.
					sHtmlLower=sHtml.ToLower();
				}
				nTagStart= nTagEnd;
			}
		}
	}
}
