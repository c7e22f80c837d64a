#region

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ExUtilities;
using MelneTro;

#endregion

public partial class Watch_Configuration_SettingsPerformanceCounters : PageController
{
    #region Page Methods
    /// <summary>
    /// Save the general settings
    /// </summary>
    protected override void Page_Properties_SaveGeneral()
    { 
        //update the database
        WW.Query.WWD.CustomUpdateCommand(customCheckActive.Checked,
                                      TranslateToNullable(customCommand.Text),
                                      TranslateToNullable(customRCSuccess.Text),
                                      customAnySuccess.Checked,
                                      TranslateToNullable(customRCFailure.Text),
                                      customAnyFailure.Checked,
                                      TranslateToNullable(customSearchText.Text),
                                      customSearchCaseSensitive.Checked,
                                      customSearchFoundFailure.Checked,
                                      Configuration_ID,
                                      ref ErrorTitle,
                                      ref ErrorReport);

        //catch a error if one happened
        if (!String.IsNullOrEmpty(ErrorTitle)) Error.DisplayError(ErrorTitle, ErrorReport);
                
    }

    /// <summary>
    /// Loads the stored custom check into the form. If an error title comes back, the error is
    /// shown and every control keeps its current value.
    /// </summary>
    protected override void Page_Properties_GetGeneral()
    {
        //get the most recents records for this machine
        var Pack = WW.Query.WWD.CustomSelectRecord(Configuration_ID, ref ErrorTitle, ref ErrorReport);
         
        //catch a error if one happened
        if (!String.IsNullOrEmpty(ErrorTitle)) Error.DisplayError(ErrorTitle, ErrorReport);
        else
        {
            // The Pack indexes follow the same field order as the arguments to
            // CustomUpdateCommand. If a column is added or moved, the save call and these lines
            // must change together. ConvertBit turns the stored flags into booleans for the
            // checkboxes.
            customCheckActive.Checked = ConstantRoutines.ConvertBit(Pack[0]);
            customCommand.Text = Pack[1];
            customRCSuccess.Text = Pack[2];
            customAnySuccess.Checked = ConstantRoutines.ConvertBit(Pack[3]);
            customRCFailure.Text = Pack[4];
            customAnyFailure.Checked = ConstantRoutines.ConvertBit(Pack[5]);
            // Text fields are copied as they are. On save, TranslateToNullable is applied to them
            // again.
            customSearchText.Text = Pack[6];
            customSearchCaseSensitive.Checked = ConstantRoutines.ConvertBit(Pack[7]);
            customSearchFoundFailure.Checked = ConstantRoutines.ConvertBit(Pack[8]);
        }

        
    }

    #endregion




}
