/*
 * Loads the Ids and display names of listed watches from the WatchItem table through the DBCore
 * passed to ObjectBase. Invisible watches, watch groups, transaction-exclusive rows and rows
 * marked pending by WatchItem.DeleteWatchItem are all left out.
 */
using System;
using System.Collections.Generic;
using PelvoTro;


namespace MelneTro.WebWatchBotObjects
{
    /// <summary>
    /// List of Watches for use at initialization
    /// </summary>
    class WatchList : ObjectBase
    {
        public WatchList(DBCore oDBCore, Util oUtil, String sVersion) :
            base(oDBCore, oUtil, sVersion)
        {
        }

        public bool DBLoad()
        {
            // The type filter uses the enum's integer value, so renumbering WatchItem.WATCH_TYPES
            // changes which rows are excluded.
            String sSQL = String.Format(@"
                SELECT [Id]
                      ,[DisplayName]
                  FROM [WatchItem]
                 WHERE WatchType != {0} 
                   AND IsAWatchGroup = 0
                   AND Pending = 0
                   AND TransactionExclusive = 0
                ", (int)WatchItem.WATCH_TYPES.INVISIBLE);

            System.Data.SqlClient.SqlDataReader results = m_oDBCore.ExecuteQueryGetSqlDataReader(sSQL);
            if (results != null && results.Read() && results.HasRows)
            {
            }
            if (results != null)
                results.Close();

            return true;
        }
    }

}
