// Stand-in for Telerik's classic RadDateTimePicker (RadCalendar.Net2): only the members this
// project uses. A text box showing SelectedDate; the posted text becomes SelectedDate (null when
// it is not a date). A disabled picker is not posted and keeps its date (view state).
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadTimeView
    {
        public string Skin { get; set; }
        public AttributeCollection Attributes { get; } = new AttributeCollection(new StateBag());
    }

    public class RadDateInput
    {
        public string Skin { get; set; }
        public AttributeCollection Attributes { get; } = new AttributeCollection(new StateBag());
    }

    public class RadDateTimePicker : WebControl, IPostBackDataHandler
    {
        public RadDateTimePicker() : base(HtmlTextWriterTag.Input) { }
        public DateTime? SelectedDate { get => (DateTime?)ViewState["SelectedDate"]; set => ViewState["SelectedDate"] = value; }
        public RadTimeView TimeView { get; } = new RadTimeView();
        public RadDateInput DateInput { get; } = new RadDateInput();

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, SelectedDate?.ToString("yyyy-MM-dd HH:mm") ?? "");
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            SelectedDate = DateTime.TryParse(postCollection[postDataKey], out DateTime date) ? date : (DateTime?)null;
            return false;
        }

        public void RaisePostDataChangedEvent() { }
    }
}
