/*
 * Wraps one database connection. It uses OLE DB when the connection string names Jet and SqlClient
 * otherwise, and Initialize makes that choice from the string's text. Initialize must run first:
 * it opens the connection and sets IsJetEngine, which Close and ExecuteQuery use to pick a branch.
 * The query methods clear Util's errors and run the command. On failure they record the query text
 * and exception through Util and return false or null, and GetLastError reads these records back.
 * The reader and DataSet methods use only SqlClient and reopen a closed SQL connection through
 * GetSqlConnection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace PelvoTro
{
    public class DBCore
    {
        ////////////////////////////////////////////////////////////////////////////
        // DBCore methods

        public bool IsConnected
        {
            // Set to true only after a successful Open in Initialize; the reopen in
            // GetSqlConnection does not update it.
            get { return m_bIsConnected; }
            set { m_bIsConnected = value; }
        }
        public bool IsJetEngine
        {
            get { return m_bIsJetEngine; }
            set { m_bIsJetEngine = value; }
        }
        protected Util m_oUtil = null;
        protected string m_sConnectionString = "";
        protected OleDbConnection m_oOleDbConnection = null;
        protected SqlConnection m_oSqlConnection = null;
        /// <summary>
        /// Defaults to true, so before Initialize both Close and ExecuteQuery take the OLE DB
        /// branch.
        /// </summary>
        private bool m_bIsJetEngine = true;
        private bool m_bIsConnected = false;




        /////////////// Initialize Database Access //////////////////////////
        public DBCore(Util oUtil, string sConnectionString)
        {
            // A non-null string here takes precedence, because Initialize uses its own argument
            // only when this one is null.
            m_oUtil = oUtil;
            m_sConnectionString = sConnectionString;
        }
        public bool Initialize(string sConnectionString)
        {
            if (m_sConnectionString == null)
            {
                m_sConnectionString = sConnectionString;
            }
            if (m_sConnectionString != null)
            {
                // Jet is chosen by a case-sensitive text match. For example,
                // Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.mdb goes to OleDb.
                if ((m_sConnectionString.IndexOf("Microsoft.Jet.OLEDB") > -1) || (m_sConnectionString.IndexOf("*.mdb") > -1))
                {
                    //OleDb setup
                    m_bIsJetEngine = true;
                    try
                    {
                        m_oOleDbConnection = new OleDbConnection(m_sConnectionString);
                        m_oOleDbConnection.Open();
                        m_bIsConnected = true;
                    }
                    catch (Exception e)
                    {
                        m_oUtil.CaptureError("Initializing Database Connection");
                        m_oUtil.CaptureException(e);
                        m_bIsConnected = false;
                        return false;
                    }

                }
                else
                {
                    // SqlClient setup: provider and driver entries are stripped from the connection string
                    m_bIsJetEngine = false;
                    // The lower-cased copy is used only for the test; the split below uses the
                    // original string, so kept entries keep their case.
                    String lowerCase = m_sConnectionString.ToLower();
                    // For example, Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db becomes
                    // Data Source=srv;Initial Catalog=db. MARS Connection entries are dropped too,
                    // but only when a provider or driver entry started this pass.
                    if ((lowerCase.IndexOf("provider") > -1) || (lowerCase.IndexOf("driver") > -1))
                    {
                        String newConnectionString = null;
                        String tempString = null;
                        char[] splitter = { ';' };
                        String[] words = m_sConnectionString.Split(splitter);
                        System.Console.WriteLine("{0} words in text:", words.Length);
                        foreach (String word in words)
                        {
                            tempString = word.ToLower();
                            if ((tempString.IndexOf("provider") == -1) && (tempString.IndexOf("driver") == -1) && (tempString.IndexOf("mars connection") == -1))
                            {
                                // Adds the separator only between kept entries, so the result has
                                // no leading or trailing semicolon.
                                if (newConnectionString != null)
                                    newConnectionString += ";";
                                newConnectionString += word;
                            }
                        }
                        m_sConnectionString = newConnectionString;
                    }

                    try
                    {
                        m_oSqlConnection = new SqlConnection(m_sConnectionString);
                        m_oSqlConnection.Open();
                        m_bIsConnected = true;
                    }
                    catch (Exception e)
                    {
                        m_oUtil.CaptureError("(01001) Cannot Connect to the database");
                        m_oUtil.CaptureException(e);
                        m_bIsConnected = false;
                        return false;
                    }
                }
            }
            else
            {
                m_oUtil.CaptureError("(01002) Connection string is blank");
                return false;
            }
            return true;
        }   /////////////// Initialize Database Access //////////////////////////


        //==================================================
        public void Close()
        {
            // Closes only the connection of the engine chosen in Initialize. The objects stay
            // allocated, so GetSqlConnection can later replace a closed one.
            if (IsJetEngine)
            {
                if (m_oOleDbConnection != null)
                    m_oOleDbConnection.Close();
            }
            else
            {
                if (m_oSqlConnection != null)
                    m_oSqlConnection.Close();
            }
        }//Close

        //==================================================
        public OleDbConnection GetOleDbConnection()
        {
            return m_oOleDbConnection;
        }//GetOleDbConnection

        //==================================================
        public SqlConnection GetSqlConnection()
        {
            if (m_oSqlConnection == null)
            {
                return null;
            }
            else
            {
                // A closed connection, such as one closed by a reader opened with CloseConnection,
                // is replaced with a new one. If opening fails, the error is logged and the
                // unopened connection is still returned.
                if (m_oSqlConnection.State == System.Data.ConnectionState.Closed)
                {
                    try
                    {
                        m_oSqlConnection = new SqlConnection(m_sConnectionString);
                        m_oSqlConnection.Open();
                    }
                    catch (Exception e)
                    {
                        m_oUtil.CaptureError("(01003) Cannot Connect to the database");
                        m_oUtil.CaptureException(e);
                    }
                }

                return m_oSqlConnection;
            }
        }//GetSqlConnection

        //==================================================
        public string GetLastError()
        {
            return m_oUtil.GetLogFileString(true);
        }//GetLastError()

        //==================================================
        public bool ExecuteQuery(string sQuery)
        {
            // Clears earlier errors so that GetLastError afterwards reports only this call.
            m_oUtil.ClearErrors();
            if (IsJetEngine)
            {
                OleDbCommand command = new OleDbCommand(sQuery, GetOleDbConnection());

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    m_oUtil.CaptureError(sQuery);
                    m_oUtil.CaptureException(e);
                    return false;
                }
            }
            else
            {
                SqlCommand command = new SqlCommand(sQuery, GetSqlConnection());

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    m_oUtil.CaptureError(sQuery);
                    m_oUtil.CaptureException(e);
                    return false;
                }
            }
            return true;
        }//ExecuteQuery

        //==================================================
        public SqlDataReader ExecuteQueryGetSqlDataReader(String sQuery)
        {
            m_oUtil.ClearErrors();
            SqlDataReader myReader;

            SqlCommand myCommand = new SqlCommand();
            myCommand.Connection = GetSqlConnection();
            myCommand.CommandText = sQuery;
            myCommand.CommandType = System.Data.CommandType.Text;

            try
            {
                // CloseConnection ties the shared SqlConnection to the reader: closing the reader
                // closes the connection, and the next GetSqlConnection opens a fresh one.
                myReader = myCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                m_oUtil.CaptureError(sQuery);
                m_oUtil.CaptureException(e);
                return null;
            }

            return myReader;
        }//ExecuteQueryGetSqlDataReader

        //==================================================
        public DataSet ExecuteQueryGetDataSet(string sQuery, DataSet oDataSet)
        {
            m_oUtil.ClearErrors();

            // Always uses SqlClient, whatever IsJetEngine says; after a Jet setup,
            // GetSqlConnection returns null.
            SqlCommand oSqlCommand = new SqlCommand(sQuery, GetSqlConnection());

            SqlDataAdapter oSqlAdapter = new SqlDataAdapter();
            oSqlAdapter.SelectCommand = oSqlCommand;

            try
            {
                // Fill adds the results to the caller's DataSet, and that same object is returned;
                // null is returned on failure.
                oSqlAdapter.Fill(oDataSet);
            }
            catch (Exception e)
            {
                m_oUtil.CaptureError(sQuery);
                m_oUtil.CaptureException(e);
                return null;
            }

            return oDataSet;
        }//ExecuteQueryGetDataSet

    }//end of DBCore class
}//end of namespace PelvoTro
