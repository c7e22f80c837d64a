/*
 * Copies each stored error into a new collection with CRLF turned into "<br>" and a trailing
 * "<br>" added when missing, e.g. "a\r\nb" becomes "a<br>b<br>".
 */
using System;
using System.Collections.Specialized;

namespace PelvoTro
{
	public class ErrorCollection : StringCollection
	{
		public ErrorCollection ToHtml()
		{
			ErrorCollection oErrors=new ErrorCollection();
			foreach(string sError in this)
			{
				string sTurnLine=sError.Replace("\r\n", "<br>");
				if(sTurnLine.LastIndexOf("<br>")==-1 || sTurnLine.LastIndexOf("<br>")!=sTurnLine.Length-4)
				{
					sTurnLine+="<br>";
				}
				oErrors.Add(sTurnLine);
			}

			return oErrors;
		}
	}
}
