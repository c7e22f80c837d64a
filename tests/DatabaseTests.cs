using System;
using System.Data;
using System.Data.SqlClient;
using PelvoTro;
using Xunit;

namespace WebWatchBot.Tests
{
    /// <summary>
    /// The database through the project's own code (PelvoTro.DBCore), against the SQL Server
    /// stand-in that test.sh starts with a fresh database (connection string in WWB_TEST_SQL).
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Opens the test database through DBCore; a failed Initialize fails the test and shows
        /// DBCore's own error text.
        /// </summary>
        static DBCore Open()
        {
            Util util = Harness.MemoryUtil();
            util.LogExceptions = true;
            DBCore db = new DBCore(util, WebSession.ConnectionString);
            Assert.True(db.Initialize(null), db.GetLastError());
            return db;
        }

        [Fact]
        public void ExecuteQueryWritesAndTheReaderTypesBitDatetimeAndText()
        {
            DBCore db = Open();
            // The date literal is month first, and the check below expects month 3, day 14, so it
            // relies on the server reading dates as mdy.
            Assert.True(db.ExecuteQuery("INSERT INTO ReportItem (WatchItemId, [name], Favorite, DateLastRun) VALUES (1, N'Wöchentlich', 1, '03/14/2025 10:20:30')"), db.GetLastError());
            // TOP 1 with ORDER BY Id DESC takes the row just inserted even if rows of the same
            // name already exist.
            using (SqlDataReader r = db.ExecuteQueryGetSqlDataReader("SELECT TOP 1 Favorite, DateLastRun, [name] FROM dbo.ReportItem WHERE [name] = 'Wöchentlich' ORDER BY Id DESC"))
            {
                Assert.True(r.Read());
                Assert.True(r.GetBoolean(0));
                Assert.Equal(new DateTime(2025, 3, 14, 10, 20, 30), r.GetDateTime(1));
                Assert.Equal("Wöchentlich", r.GetString(2));
            }
        }

        [Fact]
        public void BadStatementsShowInGetLastError()
        {
            DBCore db = Open();
            Assert.False(db.ExecuteQuery("UPDATE NoSuchTable SET x = 1"));
            Assert.Contains("Invalid object name 'NoSuchTable'", db.GetLastError());
        }

        [Fact]
        public void GetSqlConnectionReopensAfterAReaderClosedIt()
        {
            DBCore db = Open();
            SqlConnection first = db.GetSqlConnection();
            using (SqlDataReader r = db.ExecuteQueryGetSqlDataReader("SELECT DisplayName FROM WatchItem WHERE Id = 1"))
            {
                Assert.True(r.Read());
                Assert.Equal("All Watch Items", r.GetString(0));
            }
            // Closing the reader must also close the connection DBCore gave out, and
            // GetSqlConnection must then give a new, open one.
            Assert.Equal(ConnectionState.Closed, first.State);
            SqlConnection second = db.GetSqlConnection();
            Assert.NotSame(first, second);
            Assert.Equal(ConnectionState.Open, second.State);
            // Writing again shows DBCore still works after it reopened the connection.
            Assert.True(db.ExecuteQuery("UPDATE WatchItem SET Port = 0 WHERE Id = 1"), db.GetLastError());
        }
    }
}
