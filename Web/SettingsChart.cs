/*
 * Holds one watch item's chart settings and moves them to and from the SettingsChart table by
 * watch item id. The constructor fills defaults, so an object that finds no row still describes a
 * usable range. Load overwrites every property only when a row exists. Save deletes the item's row
 * and inserts a new one. Both build their commands with SettingsCommon.CreateCommand on oDBCore's
 * connection.
 */
using System;
using System.Data.SqlClient;

/// <summary>
/// The chart options of a watch item (Watch_Configuration/ChartOptions.aspx): date range, grouping
/// and trend, kept in table SettingsChart, one row per watch item. An item without a row gets the
/// values set here.
/// </summary>
public class SettingsChart
{
    public int DateRangeType { get; set; }
    public int DatePeriod { get; set; }
    public int DateNumber { get; set; }
    public int DateNumberUOM { get; set; }
    public DateTime DateTimeStart { get; set; }
    public DateTime DateTimeEnd { get; set; }
    public bool GroupData { get; set; }
    public int Grouping { get; set; }
    public bool ShowTrend { get; set; }

    public SettingsChart()
    {
        DateNumber = 1;
        // DateTime.Today is local midnight, so the default range covers the whole previous day,
        // from midnight to midnight.
        DateTimeStart = DateTime.Today.AddDays(-1);
        DateTimeEnd = DateTime.Today;
    }

    public void Load(PelvoTro.DBCore oDBCore, int nWatchItemId)
    {
        SqlCommand oCommand = SettingsCommon.CreateCommand(oDBCore, "SELECT DateRangeType, DatePeriod, DateNumber, DateNumberUOM, DateTimeStart, DateTimeEnd, GroupData, [Grouping], ShowTrend FROM SettingsChart WHERE WatchItemId = @WatchItemId",
            "@WatchItemId", nWatchItemId);
        using (SqlDataReader oReader = oCommand.ExecuteReader())
        {
            // With no row, the object keeps its current values, which are the constructor defaults
            // on a new object, and no exception is raised.
            if (!oReader.Read())
                return;
            // Convert.ToInt32, ToDateTime and ToBoolean throw on a DBNull column, so a NULL in any
            // of these nine columns makes Load fail.
            DateRangeType = Convert.ToInt32(oReader["DateRangeType"]);
            DatePeriod = Convert.ToInt32(oReader["DatePeriod"]);
            DateNumber = Convert.ToInt32(oReader["DateNumber"]);
            DateNumberUOM = Convert.ToInt32(oReader["DateNumberUOM"]);
            DateTimeStart = Convert.ToDateTime(oReader["DateTimeStart"]);
            DateTimeEnd = Convert.ToDateTime(oReader["DateTimeEnd"]);
            GroupData = Convert.ToBoolean(oReader["GroupData"]);
            Grouping = Convert.ToInt32(oReader["Grouping"]);
            ShowTrend = Convert.ToBoolean(oReader["ShowTrend"]);
        }
    }

    /// <summary>Replaces the item's row; false when the database refuses it.</summary>
    public bool Save(PelvoTro.DBCore oDBCore, int nWatchItemId)
    {
        // The DELETE runs before the INSERT in the same command, so saving an item again replaces
        // its row instead of adding another.
        SqlCommand oCommand = SettingsCommon.CreateCommand(oDBCore, "DELETE FROM SettingsChart WHERE WatchItemId = @WatchItemId; " +
            "INSERT INTO SettingsChart (WatchItemId, DateRangeType, DatePeriod, DateNumber, DateNumberUOM, DateTimeStart, DateTimeEnd, GroupData, [Grouping], ShowTrend) " +
            "VALUES (@WatchItemId, @DateRangeType, @DatePeriod, @DateNumber, @DateNumberUOM, @DateTimeStart, @DateTimeEnd, @GroupData, @Grouping, @ShowTrend)",
            "@WatchItemId", nWatchItemId, "@DateRangeType", DateRangeType, "@DatePeriod", DatePeriod, "@DateNumber", DateNumber,
            "@DateNumberUOM", DateNumberUOM, "@DateTimeStart", DateTimeStart, "@DateTimeEnd", DateTimeEnd, "@GroupData", GroupData,
            "@Grouping", Grouping, "@ShowTrend", ShowTrend);
        try
        {
            oCommand.ExecuteNonQuery();
        }
        catch (SqlException)
        {
            return false;
        }
        return true;
    }
}
