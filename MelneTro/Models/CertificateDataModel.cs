/*
 * Holds the details of one certificate and where it is stored, all as plain strings. Each value
 * sits in a private field behind a get/set property that has no checks or conversion. A caller
 * gets back exactly the text it assigned, including null or an empty string. Dates, fingerprint,
 * serial number and key therefore stay in whatever format the assigning code used.
 */
using System;

namespace MelneTro.Models
{
    public class CertificateDataModel
    {

        /// <summary>
        /// Both dates are text rather than DateTime, so comparing or ordering them means parsing
        /// them first; a string comparison of two dates need not match their order in time.
        /// </summary>
        private string expirationDate;
        private string effectiveDate;
        private string fingerprint;
        private string issuer;
        private string publicKey;
        private string publicKeyAlgorithm;
        private string serialNumber;
        private string signatureAlgorithm;
        /// <summary>
        /// Store, StorePassword and StoreType are separate strings; nothing here checks that they
        /// agree with one another or with the certificate fields.
        /// </summary>
        private string store;
        private string storePassword;
        private string storeType;
        private string subject;
        private string usage;
        private string version;

        public string ExpirationDate
        {
            get { return expirationDate; }
            set { expirationDate = value; }
        }
        public string EffectiveDate
        {
            get { return effectiveDate; }
            set { effectiveDate = value; }
        }
        public string Fingerprint
        {
            get { return fingerprint; }
            set { fingerprint = value; }
        }
        public string Issuer
        {
            get { return issuer; }
            set { issuer = value; }
        }
        public string PublicKey
        {
            get { return publicKey; }
            set { publicKey = value; }
        }
        public string PublicKeyAlgorithm
        {
            get { return publicKeyAlgorithm; }
            set { publicKeyAlgorithm = value; }
        }
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        public string SignatureAlgorithm
        {
            get { return signatureAlgorithm; }
            set { signatureAlgorithm = value; }
        }
        public string Store
        {
            get { return store; }
            set { store = value; }
        }
        public string StorePassword
        {
            get { return storePassword; }
            set { storePassword = value; }
        }
        public string StoreType
        {
            get { return storeType; }
            set { storeType = value; }
        }
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        public string Usage
        {
            get { return usage; }
            set { usage = value; }
        }
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
    }

}
