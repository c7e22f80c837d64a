/*
 * Fetches a host over HTTPS to capture its server certificate and exposes the certificate's
 * fields. The constructor takes a shared Util logger and sets up the Https component. Initialize
 * then runs a Get on the stored hostname and copies the certificate into a CertificateDataModel.
 * The Get accessors read the live certificate on the Https component, so they depend on a
 * successful Initialize having set m_bInitialized; before that they set LastError and return a
 * fallback value. GetAllData returns the copied model without that check.
 */
using System;
using nsoftware.IPWorksSSL;
using MelneTro.Models;

namespace MelneTro.WebWatchBotObjects
{
    /// <summary>
    /// Builds on ObjectBase for m_oUtil and m_sLastError; it calls only the parameterless base
    /// constructor, so m_oDBCore, the registry helper and m_sVersion stay null.
    /// </summary>
    public class MonitorServerCertificate : ObjectBase
    {
        /// <summary>
        /// Set directly or through Initialize; the value is passed to Get as the full address.
        /// </summary>
        public String sHostname
        {
            get { return m_sHostname; }
            set { m_sHostname = value; }
        }
        private String m_sHostname = null;
        /// <summary>
        /// One Https component per instance, reused by every Initialize call, so the getters report
        /// the certificate from the most recent Get.
        /// </summary>
        private Https m_oHttps = new Https();

        private bool m_bInitialized = false;

        /// <summary>
        /// Filled by Initialize and returned by reference from GetAllData, so a later Initialize
        /// overwrites the fields of the object a caller already holds.
        /// </summary>
        private CertificateDataModel _serverCertificateDataModel = new CertificateDataModel();

        //===================
        public MonitorServerCertificate(PelvoTro.Util oUtil)
        {
            m_oUtil = oUtil;
            // Changes LogExceptions on the Util that was passed in, which affects every other
            // holder of that logger.
            m_oUtil.LogExceptions = true;
            // The runtime licence is set on the component before any request is made.
            m_oHttps.RuntimeLicense = "YOUR-IPWORKS-SSL-RUNTIME-LICENSE";
        }   // end MonitorServerCertificate
        //===================
        public string GetIPWorksLicenseKey()
        {
            return m_oHttps.RuntimeLicense;
        }   // end GetIPWorksLicenseKey

        //===================
        public Boolean Initialize(String sHostname, String authUsername = null, String authPassword = null)
        {
            // The first block only configures the component; a failure here returns false before
            // any request is sent.
            try
            {
                m_oHttps.FollowRedirects = HttpsFollowRedirects.frAlways;
                // A null argument keeps the hostname already set through the property, so a caller
                // can set sHostname first and then pass null.
                if (sHostname != null)
                { m_sHostname = sHostname; }

                // Basic authentication is turned on only when a user name is given, and the
                // password may be null. The settings stay on the reused component for later calls
                // that pass no credentials.
                if (! string.IsNullOrEmpty(authUsername))
                {
                    m_oHttps.AuthScheme = HttpsAuthSchemes.authBasic;
                    m_oHttps.User = authUsername;
                    m_oHttps.Password = authPassword;
                }
            }
            catch (Exception e)
            {
                m_oUtil.CaptureException(e);
                return false;
            }

            try
            {
                // HttpGetStart is formatted with the hostname and two empty strings as its extra
                // arguments.
                m_oUtil.WriteToLogFile(String.Format(MelneTro.Resources.en_us.HttpGetStart, m_sHostname, "", ""));
                m_oHttps.Get(m_sHostname);

                // Each certificate field is copied into the model; StoreType is stored as the text
                // name of its enum value.
                _serverCertificateDataModel.ExpirationDate = m_oHttps.SSLServerCert.ExpirationDate;
                _serverCertificateDataModel.EffectiveDate = m_oHttps.SSLServerCert.EffectiveDate;
                _serverCertificateDataModel.Fingerprint = m_oHttps.SSLServerCert.Fingerprint;
                _serverCertificateDataModel.Issuer = m_oHttps.SSLServerCert.Issuer;
                _serverCertificateDataModel.PublicKey = m_oHttps.SSLServerCert.PublicKey;
                _serverCertificateDataModel.PublicKeyAlgorithm = m_oHttps.SSLServerCert.PublicKeyAlgorithm;
                _serverCertificateDataModel.SerialNumber = m_oHttps.SSLServerCert.SerialNumber;
                _serverCertificateDataModel.SignatureAlgorithm = m_oHttps.SSLServerCert.SignatureAlgorithm;
                _serverCertificateDataModel.Store = m_oHttps.SSLServerCert.Store;
                _serverCertificateDataModel.StorePassword = m_oHttps.SSLServerCert.StorePassword;
                _serverCertificateDataModel.StoreType = m_oHttps.SSLServerCert.StoreType.ToString();
                _serverCertificateDataModel.Subject = m_oHttps.SSLServerCert.Subject;
                _serverCertificateDataModel.Usage = m_oHttps.SSLServerCert.Usage;
                _serverCertificateDataModel.Version = m_oHttps.SSLServerCert.Version;

                m_oUtil.WriteToLogFile(String.Format(MelneTro.Resources.en_us.HttpGetEnd, m_sHostname));
            }
            catch (Exception e)
            {
                // m_bInitialized is not set on failure, so after a first failed call every getter
                // returns its fallback. After an earlier success the flag stays true, and the
                // getters read whatever the component holds now.
                m_oUtil.CaptureException(e);
                return false;
            }
            m_bInitialized = true;

            return true;
        }   // end Initialize

        //===================
        public CertificateDataModel GetAllData()
        {
            // No initialization check: before a successful Initialize this returns a model with
            // default values.
            return _serverCertificateDataModel;
        }   // end GetAllData

        //===================
        public String GetExpirationDate()
        {
            // Every getter below follows the same pattern. If the object is not initialized, it
            // sets LastError and returns a fallback value. If the certificate is null, it returns
            // the fallback without setting LastError.
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            // Reads the component's current certificate rather than the copy kept in the model.
            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.ExpirationDate;

        }   // end GetExpirationDate

        //===================
        public String GetEffectiveDate()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.EffectiveDate;

        }   // end GetEffectiveDate

        //===================
        public String GetFingerprint()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Fingerprint;

        }   // end GetFingerprint

        //===================
        public String GetIssuer()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Issuer;

        }   // end GetIssuer

        //===================
        public String GetPublicKey()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.PublicKey;

        }   // end GetPublicKey

        //===================
        public String GetPublicKeyAlgorithm()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.PublicKeyAlgorithm;

        }   // end GetPublicKeyAlgorithm

        //===================
        public int GetPublicKeyLength()
        {
            // Returns -1 as its failure value, since int has no null.
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return -1;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return -1;
            }
            else
                return m_oHttps.SSLServerCert.PublicKeyLength;

        }   // end GetPublicKeyLength
        
        //===================
        public String GetSerialNumber()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.SerialNumber;

        }   // end GetSerialNumber

        //===================
        public String GetSignatureAlgorithm()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.SignatureAlgorithm;

        }   // end GetSignatureAlgorithm

        
        //===================
        public String GetStore()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Store;

        }   // end GetStore

        //===================
        public String GetStorePassword()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                // Returns the text !failed! instead of null on both failure paths.
                return "!failed!";
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return "!failed!";
            }
            else
                return m_oHttps.SSLServerCert.StorePassword;

        }   // end GetStorePassword

        //===================
        public CertStoreTypes GetStoreType()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                // Falls back to cstUser, which looks the same as a real cstUser result; only the
                // not-initialized path also sets LastError.
                return CertStoreTypes.cstUser;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return CertStoreTypes.cstUser;
            }
            else
                return m_oHttps.SSLServerCert.StoreType;

        }   // end GetStoreType

        //===================
        public String GetSubject()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Subject;

        }   // end GetSubject

        //===================
        public String GetUsage()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Usage;

        }   // end GetUsage

        //===================
        public String GetVersion()
        {
            if (m_bInitialized == false)
            {
                m_sLastError = MelneTro.Resources.en_us.NotInitialized;
                return null;
            }

            if (m_oHttps.SSLServerCert == null)
            {
                return null;
            }
            else
                return m_oHttps.SSLServerCert.Version;
        }   // end GetVersion
    }   //end MonitorServerCertificate
}   // end namespace MelneTro.WebWatchBotObjects
