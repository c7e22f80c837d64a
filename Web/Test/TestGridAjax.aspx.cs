/*
 * Fills a Telerik RadGrid with a small in-memory customer table and routes grid and chart events
 * to one shared chart-refresh method. The grid's Init handler builds and binds the table. Later
 * grid selection, item events and commands call UpdateChart, and so do the chart's Init and Load
 * handlers.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;

public partial class test_testgridajax_aspx : System.Web.UI.Page
{

    protected void gridWatchList_Init(object sender, EventArgs e)
    {
        // Columns are added in a fixed order: names, company, email, then three attachment paths.
        // The row arrays below depend on that order.
        DataTable tableCustomers = new DataTable("customers");

        DataColumn firstName = new DataColumn("FirstName");
        DataColumn lastName = new DataColumn("LastName");
        DataColumn companyName = new DataColumn("CompanyName");
        DataColumn email = new DataColumn("email");
        tableCustomers.Columns.Add(firstName);
        tableCustomers.Columns.Add(lastName);
        tableCustomers.Columns.Add(companyName);
        tableCustomers.Columns.Add(email);
        tableCustomers.Columns.Add(new DataColumn("attachment1"));
        tableCustomers.Columns.Add(new DataColumn("attachment2"));
        tableCustomers.Columns.Add(new DataColumn("attachment3"));

        DataRow workRow;
        // One array is reused for every row. Slot n fills the nth column, so its length of 7
        // matches the column count.
        Object[] tmp = new Object[7];
        // With i running from 1 to 1, the body runs once and adds exactly three rows.
        for (int i = 1; i <= 1; i++)
        {
            workRow = tableCustomers.NewRow();
            tmp[0] = "Anna";
            tmp[1] = "Berg";
            tmp[2] = "Company FirstName";
            tmp[3] = "emailaddress";
            tmp[4] = "c:\\temp\\file1.txt";
            tmp[5] = "c:\\temp\\file2.txt";
            tmp[6] = "c:\\temp\\file3.txt";
            workRow.ItemArray = tmp;
            tableCustomers.Rows.Add(workRow);
            workRow = tableCustomers.NewRow();
            tmp[0] = "Ben";
            tmp[1] = "Carter";
            tmp[2] = "Company B";
            tmp[3] = "emailaddress";
            // Each row rotates the same three paths, so row two starts at file2 and row three at
            // file3.
            tmp[4] = "c:\\temp\\file2.txt";
            tmp[5] = "c:\\temp\\file3.txt";
            tmp[6] = "c:\\temp\\file1.txt";
            workRow.ItemArray = tmp;
            tableCustomers.Rows.Add(workRow);
            workRow = tableCustomers.NewRow();
            tmp[0] = "Clara";
            tmp[1] = "Dunn";
            tmp[2] = "Company C";
            tmp[3] = "emailaddress";
            tmp[4] = "c:\\temp\\file3.txt";
            tmp[5] = "c:\\temp\\file1.txt";
            tmp[6] = "c:\\temp\\file2.txt";
            workRow.ItemArray = tmp;
            tableCustomers.Rows.Add(workRow);
        }
        foreach (System.Data.DataRow row in tableCustomers.Rows)
        {
            Console.WriteLine(row["FirstName"]);            
        }
        // Binding during Init gives the grid its rows before later page events run.
        gridWatchList.DataSource = tableCustomers;
        gridWatchList.DataBind();

    }

    /// <summary>
    /// Selecting a grid row, a grid item event and a grid command all lead to the same chart
    /// refresh.
    /// </summary>
    protected void gridWatchList_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateChart();
    }

    /// <summary>
    /// The chart calls UpdateChart at both Init and Load, so one request reaches it at least twice.
    /// </summary>
    protected void chartPerformance_Init(object sender, EventArgs e)
    {
        UpdateChart();

    }

    protected void UpdateChart()
    {
    }
    protected void chartPerformance_Load(object sender, EventArgs e)
    {
        UpdateChart();
    }

    protected void gridWatchList_ItemEvent(object sender, GridItemEventArgs e)
    {
        UpdateChart();
    }


    protected void gridWatchList_ItemCommand(object source, GridCommandEventArgs e)
    {
        UpdateChart();
    }


};
