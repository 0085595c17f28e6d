// Stand-in for Telerik's HTML5 report viewer (assembly Telerik.ReportViewer.Html5.WebForms), which no
// registry here serves. It keeps the parameters that a page adds to its report source and renders them,
// serialized as JSON, inside the viewer's element, where the real viewer hands them to Telerik's report
// service. It renders no report and reads no .trdx file.
namespace Telerik.ReportViewer.Html5.WebForms
{
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.UI;

    public class ReportSource
    {
        public Dictionary<string, object> Parameters = new Dictionary<string, object>();
    }

    public class ReportViewer : Control
    {
        public ReportSource ReportSource = new ReportSource();

        protected override void Render(HtmlTextWriter writer)
        {
            string json = new JavaScriptSerializer().Serialize(ReportSource);
            writer.Write("<div id=\"" + ClientID + "\" class=\"report-source\"><pre>" + HttpUtility.HtmlEncode(json) + "</pre></div>");
        }
    }
}
