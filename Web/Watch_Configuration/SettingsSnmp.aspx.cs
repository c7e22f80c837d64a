/*
 * Edits the SNMP check settings of one watch item. On first load it reads the item's WatchSnmp row
 * into the form controls; on OK it replaces that row with the form values and rewrites the item's
 * WatchUrl. The item id and "New" flag are re-read from the request on every load, and the
 * master's database core is initialized there before either button handler runs its statements.
 * Both buttons finish by redirecting to the properties page, passing the same id and flag back.
 */
using System;
using System.Data.SqlClient;
using System.Web.SessionState;
using Telerik.WebControls;


/// <summary>
///Watch_Configuration_SettingsSNMP 的类定义
///</summary>
public partial class Watch_Configuration_SettingsSNMP : System.Web.UI.Page, IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.DropDownList snmpVersion;
    protected global::System.Web.UI.WebControls.TextBox snmpAgent;
    protected global::System.Web.UI.WebControls.TextBox snmpOID;
    protected global::System.Web.UI.WebControls.DropDownList snmpDataType;
    protected global::System.Web.UI.WebControls.TextBox snmpCommunity;
    protected global::System.Web.UI.WebControls.TextBox snmpUser;
    protected global::System.Web.UI.WebControls.TextBox snmpPassword;
    protected global::System.Web.UI.WebControls.DropDownList snmpAuthType;
    protected global::System.Web.UI.WebControls.DropDownList snmpCheckOperand;
    protected global::System.Web.UI.WebControls.TextBox snmpCheckValue;
    protected global::System.Web.UI.WebControls.CheckBox snmpCheckActive;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    
    /// <summary>
    /// RadAjaxManager1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    /// </remarks>
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    /// Casts base.Master to WebWatchBot, which supplies the m_oDBCore used for every query and the
    /// ErrorMessageText used to report failures.
    /// </summary>
    public new WebWatchBot Master {
        get {
            return ((WebWatchBot)(base.Master));
        }
    }
    
	#region Fields
	/// <summary>
	/// Both fields are set in Page_Load on each request, postbacks included, so the click handlers
	/// read them after Page_Load has filled them.
	/// </summary>
	private long m_lWatchItemId;
	private bool m_bNew;
	#endregion


    /// <summary>
    ///Page_Load 事件。
    ///</summary>
    protected void Page_Load(object sender, EventArgs e) {
		m_bNew = Convert.ToBoolean(Request["New"]);
		// A missing WatchItemId converts to 0, and a missing New converts to false.
		m_lWatchItemId =Convert.ToInt32(Request["WatchItemId"]);
		this.Master.InitializeDB(null);
		
		//检查
		if (this.IsPostBack == false)
		{
			// Runs only on the first request, so a postback keeps the values the user typed
			// instead of reloading them from the table.
			SqlDataReader oData = null;
			string sSql ="SELECT [Id] ,[SnmpVersion] ,[SnmpAgent] ,[SnmpOID] ,[SnmpUser] ,[SnmpPassword] ,[SnmpAuthType] ,[SnmpDataType] ,[SnmpCheckActive] ,[SnmpCheckOperand] ,[SnmpCheckValue] ,[SnmpCommunity] FROM [WatchSnmp]  WHERE WatchItemId = "+ m_lWatchItemId;

            oData = this.Master.m_oDBCore.ExecuteQueryGetSqlDataReader(sSql);

            // On a query error the message is shown and the controls keep their markup defaults.
            if (this.Master.m_oDBCore.GetLastError() != null)
			{
				this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
				return;
			}
			else
			{
                if (oData.Read() && oData!=null && oData.HasRows)
                {
					// Stored integers are used directly as list positions, and the save writes
					// SelectedIndex back, so a stored 1 selects the second item and the list order
					// must match the stored numbers.
					snmpVersion.SelectedIndex = Convert.ToInt32(oData["SnmpVersion"].ToString());
					snmpAgent.Text = oData["SnmpAgent"].ToString();
					snmpOID.Text = oData["SnmpOID"].ToString();						
					snmpCommunity.Text = oData["SnmpCommunity"].ToString();
					snmpUser.Text = oData["SnmpUser"].ToString();
					snmpPassword.Text = oData["SnmpPassword"].ToString();
                    snmpAuthType.SelectedIndex = Convert.ToInt32(oData["SnmpAuthType"].ToString());
                    snmpDataType.SelectedIndex = Convert.ToInt32(oData["SnmpDataType"].ToString()); 
                
                    snmpCheckOperand.SelectedIndex = Convert.ToInt32(oData["SnmpCheckOperand"].ToString());
					snmpCheckValue.Text = oData["SnmpCheckValue"].ToString();
                    // Convert.ToBoolean parses only "True" or "False" text, so the column's string
                    // form must be one of those.
                    snmpCheckActive.Checked = Convert.ToBoolean(oData["SnmpCheckActive"].ToString());  
				}
				oData.Close();
			}
		}			
    }
    
    /// <summary>
    ///btnOK_Click 事件。
    ///</summary>
    protected void btnOK_Click(object sender, EventArgs e) {
		string sSql = null;
		
		//先删除原纪录
		sSql = string.Format("DELETE FROM WatchSnmp WHERE WatchItemId = {0}", m_lWatchItemId);
		// Deleting first lets a single INSERT serve both new and existing items; if the INSERT
		// then fails, the item is left with no WatchSnmp row.
		if (!(this.Master.m_oDBCore.ExecuteQuery(sSql)))
		{
			this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
			return;
		}
		
		//插入新纪录
		sSql = string.Format("INSERT INTO [WatchSnmp] ([WatchItemId] ,[SnmpVersion] ,[SnmpAgent] ,[SnmpOID] ,[SnmpUser] ,[SnmpPassword] ,[SnmpAuthType] ,[SnmpDataType] ,[SnmpCheckActive] ,[SnmpCheckOperand] ,[SnmpCheckValue] ,[SnmpCommunity]) VALUES ({0} ,{1} ,'{2}' ,'{3}' ,'{4}' ,'{5}' ,{6} ,{7} ,{8} ,{9} ,'{10}' ,'{11}' ) ", m_lWatchItemId, snmpVersion.SelectedIndex, snmpAgent.Text.Replace("'", "''"), snmpOID.Text.Replace("'", "''"), snmpUser.Text.Replace("'", "''"), snmpPassword.Text.Replace("'", "''"), snmpAuthType.SelectedIndex, snmpDataType.SelectedIndex,  (snmpCheckActive.Checked) ? 1 : 0, snmpCheckOperand.SelectedIndex, snmpCheckValue.Text.Replace("'", "''"), snmpCommunity.Text.Replace("'", "''"));
		// Text values have each single quote doubled so they stay inside their quoted literals
		// (a'b becomes 'a''b'); the checkbox is written as 1 or 0.
		if (!(this.Master.m_oDBCore.ExecuteQuery(sSql)))
		{
			this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
			return;
		}
		
		//更改WatchUrl内容
		sSql = "UPDATE WatchItem SET [WatchUrl] = '" + snmpAgent.Text.Replace("'", "''") + " - " + snmpOID.Text.Replace("'", "''") + "' WHERE Id = " + m_lWatchItemId;
		// WatchUrl becomes "agent - OID". The redirect below is reached only if the delete, insert
		// and update all succeed.
		if (!(this.Master.m_oDBCore.ExecuteQuery(sSql)))
		{
			this.Master.ErrorMessageText = this.Master.m_oDBCore.GetLastError();
			return;
		}

		//重定向到Properties页面
		Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
    
    /// <summary>
    ///btnCancel_Click 事件。
    ///</summary>
    protected void btnCancel_Click(object sender, EventArgs e) {
		//重定向到Properties页面
		Response.Redirect(string.Format("WatchItemProperties.aspx?watchItemId={0}&new={1}", m_lWatchItemId, m_bNew));
    }
}
