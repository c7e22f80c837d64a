/*
 * Reads string and integer values from the local-machine and current-user registry hives and
 * reports failures through the shared Util instead of throwing. Each method first resets its
 * output, then opens the subkey, turning each of the four exceptions caught there into a numbered
 * CaptureError message and a false result. It then reads the named value as text, where any
 * exception goes to CaptureException and also yields false. Callers must test the returned bool,
 * because the output then holds only the reset value.
 */
using System;
using System.IO;
using System.Security.AccessControl;

using Microsoft.Win32;

using PelvoTro;

namespace PelvoTro
{
    /// <summary>
    /// Summary description for ExRegistry.
    /// </summary>
    public class ExRegistry
    {
        /// <summary>
        /// Collects every error message and exception from the methods below; set once by the
        /// constructor.
        /// </summary>
        private Util m_oUtil;

        public ExRegistry(PelvoTro.Util oUtil)
        {
            m_oUtil = oUtil;
        }

        /// <summary>
        /// Retrieves a string registry value
        /// </summary>
        /// <param name="sKey">The registry key</param>
        /// <param name="sName">The name of the key</param>
        /// <param name="sValue">The returned value of the registry key</param>
        /// <returns>Defines success or failure</returns>
        public bool GetHKLMValueString(string sKey, string sName, ref string sValue)
        {
            // Starting from null means every false return leaves sValue null, since it is assigned
            // only after ToString succeeds.
            sValue = null;

            RegistryKey oReg = null;

            try
            {
                // Asks only for query-value rights on a read-only subtree, while the other methods
                // use the plain read-only OpenSubKey.
                oReg = Registry.LocalMachine.OpenSubKey(sKey, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues);
            }
            catch (ArgumentNullException ane)
            {
                m_oUtil.CaptureError("(01003) Argument null exception thrown " + ane.Message);
                return (false);
            }
            catch (ArgumentException ae)
            {
                m_oUtil.CaptureError("(01004) Argument exception thrown " + ae.Message);
                return (false);
            }
            catch (IOException ioe)
            {
                m_oUtil.CaptureError("(01005) IO Exception thrown " + ioe.Message);
                return (false);
            }

            catch (System.Security.SecurityException se)
            {
                m_oUtil.CaptureError("(01006) Security exception thrown " + se.Message);
                return (false);
            }

            // OpenSubKey returns null rather than throwing when the subkey does not exist, and
            // this method alone checks for that case.
            if (oReg == null)
            {
                m_oUtil.CaptureError(String.Format("Unable to open registry key: {0}\\{1}", sKey, sName));
                return (false);
            }
            else
            {
                // Get the value

                try
                {
                    // GetValue returns null for an absent value name, so ToString throws and the
                    // catch below reports it; a DWORD comes back as its decimal text.
                    sValue = oReg.GetValue(sName).ToString();
                }
                catch (Exception oe)
                {
                    m_oUtil.CaptureException(oe);
                    return (false);
                }
                return (true);
            }
        }

        /// <summary>
        /// Retrieves an integer registry value
        /// </summary>
        /// <param name="sKey">The registry key</param>
        /// <param name="sName">The name of the key</param>
        /// <param name="nValue">The returned value of the registry key</param>
        /// <returns>Defines success or failure</returns>
        public bool GetHKLMValueInt(string sKey, string sName, out int nValue)
        {
            // Stays 0 on every failure, because the conversion below either assigns a value or
            // throws before assigning.
            nValue = 0;

            RegistryKey oReg = null;
            try
            {
                // When the subkey is absent this is null, and the GetValue call below throws,
                // ending in CaptureException rather than an error code.
                oReg = Registry.LocalMachine.OpenSubKey(sKey);
            }
            catch (ArgumentNullException ane)
            {
                m_oUtil.CaptureError("(01007) Argument null exception thrown " + ane.Message);
                return (false);
            }
            catch (ArgumentException aex)
            {
                m_oUtil.CaptureError("(01008) Argument exception thrown " + aex.Message);
                return (false);
            }
            catch (IOException ioex)
            {
                m_oUtil.CaptureError("(01009) IO Exception thrown " + ioex.Message);
                return (false);
            }
            catch (System.Security.SecurityException se)
            {
                m_oUtil.CaptureError("(01010) Security exception thrown " + se.Message);
                return (false);
            }

            try
            {
                // The text must parse as a number from 0 to 65535: a DWORD of 8080 gives "8080"
                // and then 8080, while 70000 or -1 throws and returns false with nValue still 0.
                nValue = Convert.ToUInt16(oReg.GetValue(sName).ToString());
            }
            catch (Exception oe)
            {
                m_oUtil.CaptureException(oe);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Retrieves a string registry value
        /// </summary>
        /// <param name="sKey">The registry key</param>
        /// <param name="sName">The name of the key</param>
        /// <param name="sValue">The returned value of the registry key</param>
        /// <returns>Defines success or failure</returns>
        public bool GetHKCUValueString(string sKey, string sName, out string sValue)
        {
            // Unlike the HKLM string method this is an out parameter, so callers need no initial
            // value.
            sValue = null;

            RegistryKey oReg = null;

            try
            {
                // Opened read-only with default rights; there is no null check here, so a missing
                // subkey is reported only by the catch around the read.
                oReg = Registry.CurrentUser.OpenSubKey(sKey);
            }
            catch (ArgumentNullException ane)
            {
                m_oUtil.CaptureError("(01011) Argument null exception thrown " + ane.Message);
                return (false);
            }
            catch (ArgumentException ae)
            {
                m_oUtil.CaptureError("(01012) Argument exception thrown " + ae.Message);
                return (false);
            }
            catch (IOException ioe)
            {
                m_oUtil.CaptureError("(01013) IO Exception thrown " + ioe.Message);
                return (false);
            }

            catch (System.Security.SecurityException se)
            {
                m_oUtil.CaptureError("(01014) Security exception thrown " + se.Message);
                return (false);
            }

            // Get the value

            try
            {
                // Covers both a missing subkey (oReg null) and a missing value name (GetValue
                // null); either case throws here and returns false.
                sValue = oReg.GetValue(sName).ToString();
            }
            catch (Exception oe)
            {
                m_oUtil.CaptureException(oe);
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Retrieves an integer registry value
        /// </summary>
        /// <param name="sKey">The registry key</param>
        /// <param name="sName">The name of the key</param>
        /// <param name="nValue">The returned value of the registry key</param>
        /// <returns>Defines success or failure</returns>
        public bool GetHKCUValueInt(string sKey, string sName, out int nValue)
        {
            nValue = 0;

            RegistryKey oReg = null;
            try
            {
                oReg = Registry.CurrentUser.OpenSubKey(sKey);
            }
            catch (ArgumentNullException ane)
            {
                m_oUtil.CaptureError("(01015) Argument null exception thrown " + ane.Message);
                return (false);
            }
            catch (ArgumentException aex)
            {
                m_oUtil.CaptureError("(01016) Argument exception thrown " + aex.Message);
                return (false);
            }
            catch (IOException ioex)
            {
                m_oUtil.CaptureError("(01017) IO Exception thrown " + ioex.Message);
                return (false);
            }
            catch (System.Security.SecurityException se)
            {
                m_oUtil.CaptureError("(01018) Security exception thrown " + se.Message);
                return (false);
            }

            try
            {
                // Same 0 to 65535 limit as GetHKLMValueInt: a REG_SZ of "12" also converts,
                // whereas text such as "abc" throws FormatException and leaves nValue 0.
                nValue = Convert.ToUInt16(oReg.GetValue(sName).ToString());
            }
            catch (Exception oe)
            {
                m_oUtil.CaptureException(oe);
                return (false);
            }
            return (true);
        }
    }
}
