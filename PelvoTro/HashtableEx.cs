/*
 * Extends Hashtable with DeepCopy, which clears this table and refills it from a source table,
 * storing each key and each non-null value as its ToString text.
 */
using System.Collections;

namespace PelvoTro
{
	public class HashtableEx : Hashtable
	{
		public HashtableEx()
		{
		}

		public HashtableEx(int nSize):base(nSize)
		{
		}
	

		public void DeepCopy(Hashtable oSource)
		{
			string sValue=null;
			string sKey=null;

			Clear();

			IDictionaryEnumerator oHtEnum=oSource.GetEnumerator();
			while(oHtEnum.MoveNext())
			{
			  sKey=oHtEnum.Key.ToString();
			  sValue=null;
			  if(oHtEnum.Value!=null) 
					sValue=oHtEnum.Value.ToString();
			  Add(sKey, sValue);
			}
		}
	}
}
