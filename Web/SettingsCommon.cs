using System;
using System.Data;
using System.Data.SqlClient;
using PelvoTro;

/// <summary>
/// What the watch item settings pages share.
/// </summary>
public static class SettingsCommon
{
    /// <summary>A command of new SQL on the connection of oDBCore, with its parameters given as name, value, name, value, ...</summary>
    public static SqlCommand CreateCommand(DBCore oDBCore, string sSQL, params object[] aParameters)
    {
        SqlCommand oCommand = new SqlCommand(sSQL, oDBCore.GetSqlConnection());
        for (int i = 0; i + 1 < aParameters.Length; i += 2)
            oCommand.Parameters.AddWithValue((string)aParameters[i], aParameters[i + 1] ?? DBNull.Value);
        return oCommand;
    }

    /// <summary>
    /// Opens a reader on the item's WatchMailRT row, already moved onto the row (HasRows is false
    /// when there is none), and gives the row's incoming and outgoing accounts (null without a
    /// row). Returns null when the query fails.
    /// </summary>
    public static SqlDataReader SelectMailRT(DBCore oDBCore, long lWatchItemId, out string strUsernameIncoming, out string strPasswordIncoming, out string strUsernameOutgoing, out string strPasswordOutgoing)
    {
        strUsernameIncoming = strPasswordIncoming = strUsernameOutgoing = strPasswordOutgoing = null;
        SqlDataReader oReader;
        try
        {
            oReader = CreateCommand(oDBCore, "SELECT * FROM [WatchMailRT] WHERE WatchItemId = @WatchItemId", "@WatchItemId", lWatchItemId)
                .ExecuteReader(CommandBehavior.CloseConnection);
        }
        catch (Exception)
        {
            return null;
        }
        if (oReader.Read())
        {
            strUsernameIncoming = oReader["usernameIncoming"].ToString();
            strPasswordIncoming = oReader["passwordIncoming"].ToString();
            strUsernameOutgoing = oReader["usernameOutgoing"].ToString();
            strPasswordOutgoing = oReader["passwordOutgoing"].ToString();
        }
        return oReader;
    }
}
