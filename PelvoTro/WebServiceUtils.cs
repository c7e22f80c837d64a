/*
 * Wraps calls to a JSON web API that uses bearer tokens. LoginUser posts credentials to
 * oauth/token under BaseURI and stores the returned ServerLoginData. HttpGet, HttpPost and HttpPut
 * then send its access_token with every request and return the response body as a string, so a
 * successful LoginUser has to come first. A 401, whether it arrives as a status code or inside an
 * exception message, goes to ReAuthorize, which throws, so each request method either returns one
 * body or throws. Other failures are passed to CaptureException and rethrown.
 */
using System;
using System.Text;
using System.Net;
using System.IO;//for Stream, StreamWriter, StreamReader
using System.Web;//for HttpUtility

using Newtonsoft.Json;
using System.Linq;

namespace PelvoTro
{
    public  class WebServiceUtils : Util
    {
        #region properties
        /// <summary>
        /// Starts as an empty ServerLoginData so the request methods can read access_token without
        /// a null check. LoginUser replaces it with the deserialized reply, or with a fresh empty
        /// instance on a WebException.
        /// </summary>
        private ServerLoginData m_loginData = new ServerLoginData();
        public ServerLoginData LoginData
        {
            set
            {
                m_loginData = value;
            }
            get
            {
                return m_loginData;
            }
        }
        private Uri webAPIUrl = new Uri("http://localhost/ExWebAPI/"); 
        public Uri BaseURI
        {
            set
            {
                webAPIUrl = value;
            }
            get
            {
                return webAPIUrl;
            }        
        }
        
        #endregion
        #region constructors
        public WebServiceUtils()
        {
            InitalizeInMemoryLog();
        }
        #endregion
        #region public members

       

        #region web API support methods
        public string HttpGet(string apiCall)
        {
            string jsonResult = string.Empty;

            Uri fullURI = new Uri(BaseURI, apiCall); 
            bool needAuthorization = true;
            // After a 401 the request would be rebuilt and sent again, but ReAuthorize keeps no
            // credentials to sign in with, so it throws and the refused token reaches the caller.
            while (needAuthorization)
            {
                // A new request is built on each pass of the loop because an HttpWebRequest can be
                // sent only once.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullURI);

                //ADD BEARER TOKEN TO THE REQUEST HEADER
                request.Headers.Add("Authorization", "Bearer " + this.LoginData.access_token);

                //Set the ContenType and Method
                request.ContentType = "application/json";
                request.Method = "GET";

                try
                {
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        // Only 200 and 401 pass here. Any other status, such as a 204 reply, is
                        // thrown as a plain Exception; the catch below logs and rethrows it,
                        // because its message holds the status name rather than "(401)".
                        ThrowOnHTTPError(response, new HttpStatusCode[] { HttpStatusCode.OK, HttpStatusCode.Unauthorized });

                        HttpStatusCode responseCode = response.StatusCode;
                        switch (responseCode)
                        {
                            case HttpStatusCode.Unauthorized:
                                ReAuthorize();
                                break;
                            default:
                                needAuthorization = false;
                                //FETCH THE RESULTS
                                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                                {
                                    jsonResult = reader.ReadToEnd();
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {                  
                    // HttpWebRequest reports an error status by throwing a WebException whose
                    // message carries the code in parentheses, so a 401 usually lands here rather
                    // than in the switch. ReAuthorize then throws out of this catch.
                    if (ex.Message.Contains("(401)"))
                    {// (Unauthorized)
                        CaptureException(ex);
                        ReAuthorize();
                    }
                    else
                    {
                        CaptureException(ex);
                        throw;
                    }
                }
            }
            return jsonResult;
        }
        public string HttpPost(string apiCall, string postString)
        {
            string jsonResult = string.Empty;

            Uri fullURI = new Uri(BaseURI, apiCall);
            bool needAuthorization = true;
            while (needAuthorization)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullURI);

                request.Headers.Add("Authorization", "Bearer " + LoginData.access_token);
                request.ContentType = "application/json";//Set the ContenType  and Method
                request.Method = "POST";
                // The length counts UTF-8 bytes, not characters, to match what StreamWriter writes
                // by default: "café" is 4 characters but 5 bytes.
                request.ContentLength = Encoding.UTF8.GetByteCount(postString);
                // The body is written before the try, so a failure to open or write the request
                // stream is not passed to CaptureException.
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(postString);
                }
                try
                {
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        ThrowOnHTTPError(response, new HttpStatusCode[] { HttpStatusCode.OK, HttpStatusCode.Unauthorized });
                        HttpStatusCode responseCode = response.StatusCode;
                        if (responseCode == HttpStatusCode.Unauthorized)
                            ReAuthorize();
                        else
                        {
                            needAuthorization = false;
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            {
                                jsonResult = reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A 401 here goes to ReAuthorize without being logged, unlike HttpGet.
                    if (ex.Message.Contains("(401)"))
                        ReAuthorize();
                    else
                    {
                        CaptureException(ex); 
                        throw;
                    }                  
                }
            }
            return jsonResult;
        }
        public string HttpPut(string apiCall, string putString)
        {
            string jsonResult = string.Empty;
            Uri fullURI = new Uri(BaseURI, apiCall);
            bool needAuthorization = true;
            while (needAuthorization)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullURI);
                // The string is passed through JSON serialization, so the body sent is a JSON
                // string literal: a putString of {"a":1} goes out wrapped in quotes with its inner
                // quotes escaped.
                string serializedString = Serialize(putString);

                request.Headers.Add("Authorization", "Bearer " + LoginData.access_token);//Add bearer token to the request header
                request.ContentType = "application/json";//Set the ContenType  and Method
                request.Method = "PUT";
                request.ContentLength = Encoding.UTF8.GetByteCount(serializedString);
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(serializedString);
                }
                try
                {
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        ThrowOnHTTPError(response, new HttpStatusCode[] { HttpStatusCode.OK, HttpStatusCode.Unauthorized });
                        HttpStatusCode responseCode = response.StatusCode;
                        if (responseCode == HttpStatusCode.Unauthorized)
                            ReAuthorize();
                        else
                        {
                            needAuthorization = false;
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            {
                                jsonResult = reader.ReadToEnd();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("(401)"))
                    {// (Unauthorized)
                        ReAuthorize();
                    }
                    else
                    {
                        CaptureException(ex); 
                        throw;
                    }                 
                }
            }
            return jsonResult;
        }
        /// <summary>
        /// Uses LINQ Contains over the array, so the allowed codes may come in any order and
        /// duplicates have no effect.
        /// </summary>
        public void ThrowOnHTTPError(HttpWebResponse response, HttpStatusCode[] allowedResponseCodes)
        {
            // If it's an allowed status code, just return, it's ok
            if (allowedResponseCodes.Contains(response.StatusCode))
                return;

            throw new Exception($"WebServiceUtils.ThrowOnHTTPError : Server error (HTTP {response.StatusCode}: {response.StatusDescription}).");
        }
        /// <summary>
        /// Thin wrapper over Json.NET with its default settings; LoginUser uses it to fill
        /// ServerLoginData from the token reply.
        /// </summary>
        public static T Deserialize<T>(string s)
        {
            return JsonConvert.DeserializeObject<T>(s);
        }
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
        /// <summary>
        /// Always throws, so each request method leaves its loop on the first 401 instead of
        /// retrying. The caller must log in again and repeat the request.
        /// </summary>
        public void ReAuthorize()
        {
            throw new UnauthorizedAccessException("The web API refused the bearer token (401); call LoginUser again.");
        }
        #endregion

        /// <summary>
        /// Returns true only when a non-empty access token is held after the call; a failed request
        /// drops any earlier LoginData, so an older token does not count as logged in.
        /// </summary>
        public bool LoginUser(string username, string password)
        {
            // Getting the Bearer Token from Web Service
            Uri loginURI = new Uri(this.BaseURI, "oauth/token");

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(loginURI);
                //Set the ContenType and Method
                request.Method = "POST";
                request.ContentType = "application/text";
                request.Accept = "application/json";

                // Sends the local Windows user name and the machine name with the login request as
                // extra headers.
                request.Headers.Add("windowsLogin", Environment.UserName);
                request.Headers.Add("workstation", Environment.MachineName);

                //APPEND URL IN APPROPRIATE SERIES FOR BEARER
                string postString = string.Format("username={0}&password={1}&grant_type=password", HttpUtility.UrlEncode(username), HttpUtility.UrlEncode(password));
                // Here the character count equals the byte count, because UrlEncode turns every
                // non-ASCII character into %XX escapes and the rest of the body is ASCII.
                request.ContentLength = postString.Length;

                //WRITE THE APPENDED URL TO THE STREAM
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(postString);
                }

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        string jsonResult = reader.ReadToEnd();
                        // An empty body leaves LoginData as it was, so a token from an earlier
                        // login still makes the method return true.
                        if (!string.IsNullOrEmpty(jsonResult))
                        {
                            this.LoginData = WebServiceUtils.Deserialize<ServerLoginData>(jsonResult);
                        }
                    }
                }

            }
            catch (WebException webEx)
            {
                CaptureException(webEx);
                this.LoginData = new ServerLoginData();
                string message = webEx.Message;
                // On a protocol error, the server's reply body is appended to the exception
                // message so the log shows why the login was refused. The method then returns
                // false instead of throwing.
                if (webEx.Response != null)
                {
                    using (Stream stream = webEx.Response.GetResponseStream())
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        message += reader.ReadToEnd();
                    }
                }
                // GetCurrentMethod().Name yields "LoginUser" here, which prefixes the logged
                // message.
                WriteToLogFile(String.Format("{0} {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, message));
            }
            catch (Exception ex)
            {
                // Failures other than WebException, such as a reply Json.NET cannot parse into
                // ServerLoginData, are logged and rethrown rather than turned into false.
                CaptureException(ex);
                throw;
            }

            bool isLoggedIn = !string.IsNullOrEmpty(this.LoginData.access_token);
            return isLoggedIn;
        }
        #endregion public members
    }//Webservice
}
