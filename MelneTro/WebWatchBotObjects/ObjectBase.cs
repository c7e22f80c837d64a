/*
 * Base for the monitor objects. It holds a shared logger, database core, registry helper, last
 * error and version, and it finds the program's data folder through the registry. RegistryPath
 * builds a key from the version, GetDataPath reads DATA_PATH under that key's General subkey, and
 * GetLogPath adds a logs folder to the result.
 */
using System;

namespace MelneTro.WebWatchBotObjects
{
    public class ObjectBase
    {
        protected PelvoTro.DBCore m_oDBCore = null;
        protected PelvoTro.Util m_oUtil = null;
        protected PelvoTro.ExRegistry m_oExRegistry = null;
        protected String m_sLastError = null;
        protected String m_sVersion = null;


        public String RegistryPath
        {
            get
            {
                if (Environment.Is64BitOperatingSystem)
                {
                    // On a 64-bit OS the Wow6432Node branch is used. With Version 5.0 the path
                    // ends in \5.0\, and a null version leaves that segment empty.
                    return String.Format(@"SOFTWARE\Wow6432Node\MiraTec\WebWatchBot\{0}\", m_sVersion);
                }
                else
                    return String.Format(@"SOFTWARE\MiraTec\WebWatchBot\{0}\", m_sVersion);
            }

        }   // end RegistryPath

        public String Version
        {
            get { return m_sVersion; }
            set { m_sVersion = value; }
        }

        public String LastErrorLog
        {
            // Needs m_oUtil, which the parameterless constructor leaves null.
            get { return m_oUtil.GetLogFileString(true); }
        }   // end LastErrorLog

        public String LastError
        {
            get { return m_sLastError; }
            set { m_sLastError = value; }
        }   // end LastError

        public ObjectBase() { }
        
        //===================
        public ObjectBase(PelvoTro.DBCore oDBCore, PelvoTro.Util oUtil, string sVersion)
        {
            m_oDBCore = oDBCore;
            m_oUtil = oUtil;

            m_oExRegistry = new PelvoTro.ExRegistry(m_oUtil);

            m_sVersion = sVersion;
        }  // end ObjectBase

        //===================
        protected String GetLogPath()
        {
            String path = null;

            // When GetDataPath fails it returns null, which String.Format turns into an empty
            // string, giving just \logs\.
            path = String.Format(@"{0}\logs\", GetDataPath());
            return path;

        }   // end GetLogPath

        //===================
        protected String GetDataPath()
        {
            String pathName = null;
            PelvoTro.ExRegistry oExRegistry = new PelvoTro.ExRegistry(m_oUtil);

            // Reads RegistryPath plus General. On failure LastError is set to the data-path
            // message and null is returned.
            if (!oExRegistry.GetHKLMValueString(String.Format(@"{0}General", RegistryPath), "DATA_PATH", ref pathName))
            {
                m_sLastError = MelneTro.Resources.en_us.DataPathEmpty;
                return null;
            }

            return pathName;
        }   // end GetDataPath

    }   // end ObjectBase
}   // end namespace
