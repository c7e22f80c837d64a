using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebWatchBot;
using ExUtilityLibrary;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Telerik.WebControls;


public partial class Watch_Configuration_Manager : System.Web.UI.Page
{
   protected StringBuilder strLogBuilder = new StringBuilder();
   protected string _WebWatchBotDB;
   protected DataTable _dataSourceGrid = null;
   protected string _filterTreeNode = "0|4";
   protected List<String> _selectedRow = new List<string>();
   protected Boolean nodeClickSelect = false;

   protected void Page_Load(object sender, EventArgs e)
   {
      _WebWatchBotDB = AppSettings.WebWatchBotDB;
      // Toolbar items are indexed in the order BuildLayout adds them: 0 New, 1 Properties, 2
      // Delete, 3 RunNow, 4 RunAllNow, 5 Suspend, 6 Activate, 7 View Output, 8 Refresh, 9 Chart
      // Options. So these four lines hide Activate, View Output, Refresh and Chart Options on
      // every request, and inserting a toolbar item shifts which buttons they hide.
      RadToolBar1.Items[6].Visible = false;
      RadToolBar1.Items[7].Visible = false;
      RadToolBar1.Items[8].Visible = false;
      RadToolBar1.Items[9].Visible = false;
      if (!IsPostBack)
      {
         gridWatchList.ClientSettings.Selecting.AllowRowSelect = true;
         _selectedRow = new List<string>();
      }
      nodeClickSelect = true;
   }

   protected void gridWatchList_DataBound(object sender, EventArgs e)
   {
      // Set bold on selected WatchGUID row if it is still available after
      // DataBind
      if (_dataSourceGrid != null && _selectedRow.Count > 0)
      {
         DataTable dt = _dataSourceGrid;
         // Grid items are looked up by the same index as the table rows, so this relies on the
         // grid listing the rows in table order.
         for (int iDataRow = 0; iDataRow < dt.Rows.Count; iDataRow++ )
         {
            // A WatchGUID that is DBNull or not a string gives null here, and null never matches a
            // stored GUID.
            string watchGuid = dt.Rows[iDataRow]["WatchGUID"] as string;

            if (_selectedRow.Contains(watchGuid))
            {
               GridItem gridItem = gridWatchList.MasterTableView.Items[iDataRow];
               gridItem.Font.Bold = true;
            }
         }
      }
   }


   protected void gridWatchList_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
   {
      DataTable dt = null;
      try
      {
         // This handler always binds with the default filter, like _filterTreeNode. A tree filter
         // applied in treeManager_NodeClick lasts only for that one DataBind.
         string strDefaultFilter = "0|4";
         dt = ConfigurationLib.GetWatchMembersByTree(_WebWatchBotDB, strDefaultFilter);
         gridWatchList.DataSource = dt;
         _dataSourceGrid = dt;
      }
      catch (Exception ex)
      {
         LogBuilder(strLogBuilder, ex.Message);
      }
      finally
      {
         ConfigurationLib.Close();
      }
      // The log is rendered even on success, so earlier messages in strLogBuilder show again.
      FormatLogger(strLogBuilder, litLog);
   }

   protected void gridWatchList_Init(object sender, EventArgs e)
   {
      gridWatchList.ClientSettings.EnablePostBackOnRowClick = true;
      gridWatchList.ClientSettings.AllowColumnHide = true;
      gridWatchList.ClientSettings.ClientEvents.OnGridCreated = "HideColumn";
   }

   protected void gridWatchList_PreRender(object sender, EventArgs e)
   {
   }

   protected void treeManager_NodeClick(object sender, Telerik.Web.UI.RadTreeNodeEventArgs e)
   {
      // Clicking a tree node drops the bolded selection, because the rows may no longer be in the
      // grid.
      if (_selectedRow.Count > 0)
      {
         _selectedRow = new List<string>();
      }
      treeManager.ExpandAllNodes();

      List<string> filterList = new List<string>();
      Telerik.Web.UI.RadTreeNode node = e.Node;
      treeManager.ExpandAllNodes();
      foreach (Telerik.Web.UI.RadTreeNode child in node.Nodes)
      {
         String value = child.Value;
         if (value == "allItems")
         {
            filterList = new List<string>();
            break;
         }

         int?[] enabled;
         string[] typeId;
         int?[] stateId;
         if(value == "active") {
            // Status values take fixed positions: the enabled flag sits at index 0 with "|" at
            // index 1, and the state sits at index 3 with "|" at index 2. Type ids are appended
            // after them. For children "suspended" then "down" the list is "1","|","|","3", which
            // joins to "1||3".
            enabled = SplitActiveStatusToArrayInt(value);
            filterList.Insert(0, enabled[0].ToString());
            filterList.Insert(1,"|");
         }
         else if (value == "suspended")
         {
            enabled = SplitActiveStatusToArrayInt(value);
            filterList.Insert(0, enabled[0].ToString());
            filterList.Insert(1, "|");
         }
         else if (value == "up")
         {
            stateId = SplitStatusToArrayInt(value);
            filterList.Insert(2, "|");
            filterList.Insert(3, stateId[0].ToString());
         }
         else if (value == "down")
         {
            stateId = SplitStatusToArrayInt(value);
            filterList.Insert(2, "|");
            filterList.Insert(3, stateId[0].ToString());
         }
         else
         {
            // Type node values are expected in "x|id" form. Only the part after the first '|' is
            // used, and a value without '|' has no index 1.
            typeId = SplitTypeToArrayString(value);
            filterList.Add("|");
            filterList.Add(typeId[1]);
         }
      }
             
      string strFilter = string.Empty;
      for (int i = 0; i < filterList.Count; i++)
      {
         // A "|" that arrives before any value is written as "-1|". For example, a list starting
         // "|","1" becomes "-1|1", so the empty slot reads as -1.
         if (filterList[i] == "|" && strFilter != string.Empty)
         {
            strFilter += filterList[i];
            continue;
         }
         else if (filterList[i] == "|" && strFilter == string.Empty) 
         {
            strFilter += "-1";
            strFilter += filterList[i];
            continue;
         }

         strFilter += filterList[i];
      }
           
      // The grid will only display the related rows SQL filter applied.
      DataTable dt = null;
      try
      {
         dt = ConfigurationLib.GetWatchMembersByTree(_WebWatchBotDB, strFilter);
         gridWatchList.DataSource = dt;
         gridWatchList.DataBind();

         _dataSourceGrid = dt;
      }
      catch (Exception ex)
      {
         LogBuilder(strLogBuilder, ex.Message);
      }
      finally
      {
         ConfigurationLib.Close();
      }
   }

   protected void gridWatchList_ItemDataBound(object sender, GridItemEventArgs e)
   {
      GridDataItem item = e.Item as GridDataItem;
      if (item != null)
      {
         System.Data.DataRow row = item.DataItem as DataRow;
         if (row != null)
         {
            // StateID 1 is shaded green, 2 amber and 3 red. Any other state keeps the default cell
            // colour.
            switch (row["StateID"].ToString())
            {
               case "1":
                  item["StateStr"].BackColor = System.Drawing.Color.FromArgb(0xA5F28D);
                  break;

               case "2":
                  item["StateStr"].BackColor = System.Drawing.Color.FromArgb(0xFFDF8A);
                  break;

               case "3":
                  item["StateStr"].BackColor = System.Drawing.Color.FromArgb(0xFF7777);
                  break;
            }
         }
      }
   }

   protected String[] SplitActiveStatusToArrayString(string sValue)
   {
      string[] tokens = sValue.Split(new char[] { '|' });
      return tokens;
   }

   protected int?[] SplitActiveStatusToArrayInt(string sValue)
   {
      // "active" maps to 0 and "suspended" to 1. Any other text gives null.
      int? iState = null;
      if (sValue == "active")
         iState = 0;
      if (sValue == "suspended")
         iState = 1;
      
      // The array starts empty, so the IndexOf check always passes and the result always holds
      // exactly one element, which may be null.
      int?[] tokens = { };
      if (Array.IndexOf(tokens, iState) < 0)
      {
         Array.Resize(ref tokens, tokens.Length + 1);
         tokens[tokens.Length - 1] = iState;
      }
      return tokens;
   }

   protected String[] SplitStatusToArrayString(string sValue)
   {
      string[] tokens = sValue.Split(new char[] { '|' });
      return tokens;
   }

   protected int?[] SplitStatusToArrayInt(string sValue)
   {
      int? iState = null;
      // "up" maps to state 1 and "down" to state 3, matching the green and red shading in
      // gridWatchList_ItemDataBound.
      if (sValue == "up")
         iState = 1;
      if (sValue == "down")
         iState = 3;
      int?[] tokens = { };
      if (Array.IndexOf(tokens, iState) < 0)
      {
         Array.Resize(ref tokens, tokens.Length + 1);
         tokens[tokens.Length - 1] = iState;
      }
      return tokens;
   }

   protected String[] SplitTypeToArrayString(string sValue)
   {
      string[] tokens = sValue.Split(new char[] { '|' });
      return tokens;
   }

   protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
   {
      string type = "";
      // If no tree node is selected, reading its attribute throws. Only the three New commands
      // carry on, with an empty type. Every other command stops here.
      if (e != null || e.Item != null)
      {
         try
         {
            type = (String)treeManager.SelectedNode.Attributes["type"];
         }
         catch
         {
            if (e.Item.CommandName == "NewWatchItem" || e.Item.CommandName == "NewWatchGroup" || e.Item.CommandName == "NewTransaction")
               type = "";
            else
               return;
         }
         // The id is read from the grid before the command is known, so commands that need no row
         // still make this call.
         string strId = ConfigurationLibUI.GetIdFromClickedButton(gridWatchList);
         
         switch (e.Item.CommandName)
         {
            case "PropertiesWatchItem":
               if(!CheckIfWatchItemIsSelected())
                  return;
               ConfigurationLibUI.OpenRadWindow(this, type, "WatchItem", strId);
               break;
            case "NewWatchItem":
               ConfigurationLibUI.OpenRadWindow(this, type, "WatchItem", strId);
               break;
            case "DeleteWatchItem":
               if(!CheckIfWatchItemIsSelected())
                  return;
               System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "jslog", "radconfirm('Are you sure you want to delete the selected watch item');", true);
               break;
            case "PropertiesTransaction":
               if(!CheckIfWatchItemIsSelected())
                  return;
               ConfigurationLibUI.OpenRadWindow(this, type, "TransactionItem", strId);
               break;
            case "NewTransaction":
               ConfigurationLibUI.OpenRadWindow(this, type, "TransactionItem", strId); 
               break; 
            case "DeleteTransaction":
               if(!CheckIfWatchItemIsSelected())
                  return;
               System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "jslog", "radconfirm('Are you sure you want to delete the selected transaction item');", true); 
               break;
            case "PropertiesWatchGroup":
               if(!CheckIfWatchItemIsSelected())
                  return;
               ConfigurationLibUI.OpenRadWindow(this, type, "WatchGroupItem", strId);
               break;
            case "NewWatchGroup":
               ConfigurationLibUI.OpenRadWindow(this, type, "WatchGroupItem", strId);
               break;
            case "DeleteWatchGroup":
               if(!CheckIfWatchItemIsSelected())
                  return;
               System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "jslog", "radconfirm('Are you sure you want to delete the selected watch group');", true);
               break;
            case "RunNow":
               RunNowClicked(strId);
               break;
            case "RunAllNow":
            {
               // type comes from the tree node attribute and is passed to Int32.Parse, so it must
               // hold an integer.
               RunAllNowClicked(type);
            }
            break;
            case "Suspend":
            {
               if(!CheckIfWatchItemIsSelected())
                  return;
               SuspendClicked(strId);
            }
            break;
            case "Activate":
            {
               if(!CheckIfWatchItemIsSelected())
                  return;
               ActivateClicked(strId);
            }
            break;
            case "ViewOutput":
            {
               if(!CheckIfWatchItemIsSelected())
                  return;
               ViewOutputClicked(strId);
            }
            break;
            case "Refresh":
            {
               RefreshClicked();
            }
            break;
            default:
            break;
         }
      }
   }

   private void RunNowClicked(string strId)
   {
      string strError;

      // First issue the RunNow command
      InternalCommandEx iCommand = new InternalCommandEx();
      // Int32.Parse throws if strId is not numeric.
      Boolean ret = iCommand.ExecuteRunNow(_WebWatchBotDB, Int32.Parse(strId), out strError);
      iCommand.Close();
      if (!ret)
      {
         LogBuilder(strLogBuilder, strError);
         FormatLogger(strLogBuilder, litLog);
         return;
      }

      // Select the newly inserted record, so that the panelChart 
      // can be displayed.
      // "desc": last item first - descending row
      // "1"   : fetch just a single row, since we know the RunNow item only 
      //         updates 1 row
      string strParam = strId + "|" + "desc" + "|" + "1";
      string valByCondition = DBSchemaLib.getValueByConditionWithTopFilter(_WebWatchBotDB, "ItemMembers", strParam);
      string valByCondition1 = DBSchemaLib.getValueByConditionWithTopFilter(_WebWatchBotDB, "ItemMembersEx", strParam);
      string valByCondition2 = DBSchemaLib.getValueByConditionWithTopFilter(_WebWatchBotDB, "ItemMembersEx2", strParam);

      Show_Hide_Chart(valByCondition, valByCondition1, valByCondition2);

      double nRetVal;
      ret = Double.TryParse(valByCondition2, out nRetVal);

      // -9999999 is the sentinel also tested in Show_Hide_Chart. For any other numeric result the
      // request thread blocks for 3000 ms before the response returns.
      if (ret && nRetVal != -9999999)
      {
         int delay = 3000;
         System.Threading.Thread.Sleep(delay);
      }
   }

   private void RunAllNowClicked(string type)
   {
      string strError;
      InternalCommandEx iCommand = new InternalCommandEx();
      Boolean ret = iCommand.ExecuteRunAllNow(_WebWatchBotDB, Int32.Parse(type), out strError);
      iCommand.Close();
      if (!ret)
      {
         LogBuilder(strLogBuilder, strError);
         FormatLogger(strLogBuilder, litLog);
      }
   }

   private void SuspendClicked(string strId)
   {
      string strError;
      InternalCommandEx iCommand = new InternalCommandEx();
      Boolean ret = iCommand.ExecuteSuspend(_WebWatchBotDB, Int32.Parse(strId), out strError);
      iCommand.Close();
      if (!ret)
      {
         LogBuilder(strLogBuilder, strError);
         FormatLogger(strLogBuilder, litLog);
      }
   }

   private void ActivateClicked(string strId)
   {
      string strError;
      InternalCommandEx iCommand = new InternalCommandEx();
      Boolean ret = iCommand.ExecuteActivate(_WebWatchBotDB, Int32.Parse(strId), out strError);
      iCommand.Close();
      if (!ret)
      {
         LogBuilder(strLogBuilder, strError);
         FormatLogger(strLogBuilder, litLog);
      }
   }

   private void ViewOutputClicked(string strId)
   {
      string valByCondition = DBSchemaLib.getValueByCondition(_WebWatchBotDB, "ItemMembersEx", strId);
      LogBuilder(strLogBuilder, valByCondition);
      FormatLogger(strLogBuilder, litLog);
   }

   private void RefreshClicked()
   {
      string strError;

      bool ret = DBSchemaLib.ReadReferenceTables(_WebWatchBotDB);

      // _dbConnection is used between Open() and Close(), and strError is checked only after the
      // connection is closed.
      Open();
      DExceptions dex = new DExceptions();
      DataTable dt = dex.GetWatchItemLookupTable(_dbConnection, out strError);
      Close();
      if (strError.Length > 0) LogBuilder(strLogBuilder, strError);
   }
	
	public bool Show_Hide_Chart(string valByCondition, string valByCondition1, string valByCondition2)
   {
		double nRetVal = 0.0f;
      
		// "-1" means no watch item was resolved, so the chart is hidden and the user is prompted
		// to select one.
		if (valByCondition != "-1") {
			DataAccess m_objData = null;
			try {
				m_objData = new DataAccess();
				m_objData.Open(_WebWatchBotDB);

				List<string> oAlarmlist = new List<string>();
				List<string> oStateIdList = new List<string>();
				List<string> oFrequencyList = new List<string>();
				List<string> oMeasureTimeList = new List<string>();
				List<string> ostateActiveList = new List<string>();
				List<DateTime> endTimeList = new List<DateTime>();
				// This branch covers valByCondition1 of "-1" or "0" and valByCondition2 equal to
				// the -9999999 sentinel. It returns true only when the performance read succeeds
				// and valByCondition1 is "0". In every case it returns before GetPerformanceEx
				// runs, and the chart stays as it was unless the read failed.
				if (valByCondition1 == "-1" || valByCondition1 == "0" || valByCondition2 == "-9999999") {
					if (!(m_objData.GetPerformance(AppSettings.WebWatchBotDB, valByCondition, ref nRetVal, out oAlarmlist, 
					                     out oStateIdList, out oFrequencyList, out oMeasureTimeList, 
					                     out ostateActiveList, out endTimeList))) {
						panelChart.Visible = false;
	           
					}
               
					else {
						if(valByCondition1 == "0") {
	                 panelChart.Visible = false;
	                 return true;
	              }
					}
					return false;
				} 

				// The chart is shown only when GetPerformanceEx succeeds. ConfigureChart then
				// refills the lists that were passed as out parameters.
				List<double?> oRetVals = new List<double?>();				
				List<DateTime> deleteEndtimeList = new List<DateTime>();
				if (!(m_objData.GetPerformanceEx(AppSettings.WebWatchBotDB, valByCondition, ref nRetVal, oStateIdList, out oRetVals, 
					                  out deleteEndtimeList))) {
					panelChart.Visible = false;
					return false;                     
				}
				else {	          
					ConfigureChart(m_objData, valByCondition, ref nRetVal, out oAlarmlist, 
					               out oStateIdList, out oFrequencyList, 
					               out oMeasureTimeList, out ostateActiveList, out endTimeList);
					ConfigureChartEx(m_objData, valByCondition, ref nRetVal, oStateIdList, out oRetVals, 
					                 out deleteEndtimeList);
					panelChart.Visible = true;
					return true;
				}
			} catch(Exception ex) {
				// Any exception hides nothing and just reports false. The caller then hides
				// panelChart.
				return false;
			} finally {
            m_objData.Close();
          m_objData = null;
			}
		} else {
			LogBuilder(strLogBuilder, "Please Select a Watch Item");
			FormatLogger(strLogBuilder, litLog);
			panelChart.Visible = false;
			return false;
		}
   }

   protected bool CheckIfWatchItemIsSelected()
   {
      if (gridWatchList.SelectedItems.Count == 0)
      {
         LogBuilder(strLogBuilder, "Please Select a Watch Item");
         FormatLogger(strLogBuilder, litLog);
         return false;
      }
      return true;
   }

   protected void gridWatchList_ItemCommand(object sender, GridCommandEventArgs e)
   {
      string sWatchGUID;
      // A PerformItemCommand on the row that is already bolded clears the selection. On any other
      // row it makes that row the only selection.
      if(e.CommandName == "PerformItemCommand")
      {
         GridEditableItem editedItem = e.Item as GridEditableItem;
         sWatchGUID = editedItem.SavedOldValues["WatchGUID"] as string;
         int loc = _selectedRow.IndexOf(sWatchGUID);
         _selectedRow.Clear();
         if (loc < 0) { 
            _selectedRow.Add(sWatchGUID);            
         }
      }

      if (e.CommandName == "Select")
      {
         GridDataItem clickedItem = e.Item as GridDataItem;
         Object item = clickedItem.GetDataKeyValue("TransactionID");
         // Rows with a TransactionID key have no chart, so any visible chart is hidden and nothing
         // is rebound.
         if(item != null)
         {
            if (panelChart.Visible == true)
               panelChart.Visible = false;
            return;
         }
         
         string strId = ConfigurationLibUI.GetIdFromClickedButton(gridWatchList);

         GridEditableItem editedItem = e.Item as GridEditableItem;
         sWatchGUID = editedItem.SavedOldValues["WatchGUID"] as string;
         _selectedRow.Clear();
         _selectedRow.Add(sWatchGUID);
         // Cells 7 and 8 are taken by position as the two extra condition values, and cell 6 as
         // the WatchGUID below. Reordering the grid columns changes what is passed.
         if (!Show_Hide_Chart(strId,
                              e.Item.Cells[7].Text,
                              e.Item.Cells[8].Text))
         {
            panelChart.Visible = false;
         }
         DataSet ds = DBSchemaLib.GetViewFromWatchGUID(_WebWatchBotDB,
                                                       e.Item.Cells[6].Text);
         // Rebinding to the view for one WatchGUID narrows the grid. gridWatchList_DataBound then
         // bolds that row using _selectedRow set just above.
         gridWatchList.DataSource = ds;
         gridWatchList.DataBind();
      }
   }
}
