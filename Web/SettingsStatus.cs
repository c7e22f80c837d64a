using System.IO;
using Microsoft.Win32;
using MelneTro.WebWatchBotObjects;

/// <summary>
/// The status report of a watch item or watch group (watch item 1, All Watch Items, has the master
/// status report): an HTML file that the monitoring service writes into the reports folder
/// (registry REPORTS_PATH), under the name that table WatchStatus keeps for the item (a full path
/// there is used as it is).
/// </summary>
public class SettingsStatus
{
    public string SaveFilename { get; private set; }

    public void Load(PelvoTro.DBCore oDBCore, long lWatchItemId)
    {
        object oFilename = SettingsCommon.CreateCommand(oDBCore, "SELECT SaveFilename FROM WatchStatus WHERE WatchItemId = @WatchItemId",
            "@WatchItemId", lWatchItemId).ExecuteScalar();
        object oReportsPath = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + WatchItem.GetRegistryPath("8.0") + "General", "REPORTS_PATH", "");

        if (oFilename != null)
            SaveFilename = Path.Combine((oReportsPath ?? "").ToString(), oFilename.ToString());
    }
}
