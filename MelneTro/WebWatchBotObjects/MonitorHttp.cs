/*
 * Holds a URL for an HTTP monitor through the Url property and adds no other behaviour to
 * ObjectBase.
 */
using System;
using nsoftware.IPWorksSSL;

namespace MelneTro.WebWatchBotObjects
{
    internal class MonitorHttp : ObjectBase
    {
        public String Url
        {
            get { return m_sUrl; }
            set { m_sUrl = value; }
        }
        private String m_sUrl = null;
    }
}   // end namespace
