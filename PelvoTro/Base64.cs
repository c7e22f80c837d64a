using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace PelvoTro
{
    /// <summary>
    /// Static helpers that run input through the CryptoStream base64 transforms.
    /// </summary>
    public sealed class Base64
    {
        /// <summary>
        /// Converts string to base64 string.
        /// </summary>
        public static string ToBase64(string Source)
        {
            int nLength = 0;

            // Encoding.ASCII replaces every non-ASCII character with '?', so such text does not
            // round-trip.
            byte[] btArray = Encoding.ASCII.GetBytes(Source);
            MemoryStream mmcStream = new MemoryStream();
            ToBase64Transform tbTrans = new ToBase64Transform();
            CryptoStream csTrans = new CryptoStream(mmcStream, tbTrans, CryptoStreamMode.Write);

            csTrans.Write(btArray, 0, btArray.Length);
            csTrans.FlushFinalBlock();

            // GetBuffer returns the whole backing array, which is usually longer than the data
            // written. Its unused tail is zero.
            byte[] buffer = mmcStream.GetBuffer();

            // Base64 output never contains a zero byte, so the first zero marks the end. For
            // example, 3 input bytes give 4 characters.
            foreach (byte b in buffer)
            {
                if (b == 0)
                {
                    break;
                }
                else
                {
                    nLength++;
                }
            }

            // Since we may have corrupt memory at the end of the string
            // let's build a new string based on the length of the encoded version

            return Encoding.ASCII.GetString(buffer, 0, nLength);

        }

        /// <summary>
        /// Converts a byte array to a base64 string.
        /// </summary>
        public static string ToBase64(byte[] bytIn, int bytInLength)
        {
            int nLength = 0;

            MemoryStream mmcStream = new MemoryStream();
            ToBase64Transform tbTrans = new ToBase64Transform();
            CryptoStream csTrans = new CryptoStream(mmcStream, tbTrans, CryptoStreamMode.Write);

            // Only the first bytInLength bytes of bytIn are encoded.
            csTrans.Write(bytIn, 0, bytInLength);
            csTrans.FlushFinalBlock();

            byte[] buffer = mmcStream.GetBuffer();

            foreach (byte b in buffer)
            {
                if (b == 0)
                {
                    break;
                }
                else
                {
                    nLength++;
                }
            }

            // Since we may have corrupt memory at the end of the string
            // let's build a new string based on the length of the encoded version

            return Encoding.ASCII.GetString(buffer, 0, nLength);

        }


        /// <summary>
        /// Converts a byte array to a base64 string.
        /// </summary>
        public static string ToBase64(byte[] bytIn)
        {
            return (ToBase64(bytIn, bytIn.Length));
        }

        /// <summary>
        /// Converts a base 64 string to a string
        /// </summary>
        public static string FromBase64(string Source)
        {
            string sResult = null;
            byte[] btArray = Encoding.ASCII.GetBytes(Source);
            MemoryStream mmcStream = new MemoryStream();
            // IgnoreWhiteSpaces lets line-wrapped or space-padded input decode.
            FromBase64Transform tbTrans = new FromBase64Transform(FromBase64TransformMode.IgnoreWhiteSpaces);
            CryptoStream csTrans = new CryptoStream(mmcStream, tbTrans, CryptoStreamMode.Write);

            csTrans.Write(btArray, 0, btArray.Length);

            try
            {
                csTrans.FlushFinalBlock();
            }
            catch (FormatException fe)
            {
                // Rethrown as a plain Exception carrying the same message, so callers must catch
                // Exception.
                throw new Exception(fe.Message);
            }

            byte[] buffer = mmcStream.GetBuffer();

            sResult = Encoding.ASCII.GetString(buffer, 0, (int)mmcStream.Length);

            return sResult;
        }

        /// <summary>
        /// Converts a base 64 string to a raw byte array
        /// </summary>
        public static byte[] FromBase64(string Source, out int nLength)
        {
            nLength = 0;

            byte[] btArray = Encoding.ASCII.GetBytes(Source);
            MemoryStream mmcStream = new MemoryStream();
            FromBase64Transform tbTrans = new FromBase64Transform(FromBase64TransformMode.IgnoreWhiteSpaces);
            CryptoStream csTrans = new CryptoStream(mmcStream, tbTrans, CryptoStreamMode.Write);

            csTrans.Write(btArray, 0, btArray.Length);

            try
            {
                csTrans.FlushFinalBlock();
            }
            catch (FormatException fe)
            {
                throw new Exception(fe.Message);
            }

            byte[] buffer = mmcStream.GetBuffer();

            byte[] bytStringBuffer = Convert.FromBase64String(Source);

            // The decoded bytes are the first mmcStream.Length bytes of buffer.
            nLength = (int)mmcStream.Length;

            return buffer;
        }
    }

}
