/*
 * Shows the RelContabil.trdx report filtered by a text value and two numbers read from the query
 * string. OnInit parses ParamIgreja as text and ParamAno and ParamMes as doubles, each in its own
 * try block so one bad value does not stop the others. It then registers the GV_DS_teste data
 * source and passes the configuration and all three values to the Telerik viewer. OnLoad runs the
 * shared authentication check afterwards.
 */
namespace PROJETO.Reports
{
	using System;
	using System.Web.UI;
	
	public partial class RelContabil : System.Web.UI.Page
	{
		
		protected System.Web.UI.HtmlControls.HtmlLink commonCss;
		
		protected System.Web.UI.HtmlControls.HtmlLink skinCss;
		
		protected Telerik.ReportViewer.Html5.WebForms.ReportViewer TelerikReportViewer1;
		
		protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected new global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                Utility.CheckAuthentication(this, true);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnInit(EventArgs e)
        {
            try
            {
                // Without the key the indexer gives null and ToString throws; the catch keeps the
                // empty-string default.
                ParamIgreja = System.Web.HttpContext.Current.Request.QueryString["ParamIgreja"].ToString();
            }
            catch
            {
            }


            try
            {
                ParamAno = Convert.ToDouble(System.Web.HttpContext.Current.Request.QueryString["ParamAno"]);
            }
            catch
            {
            }


            try
            {
                // ParamMes follows the same rules, so ?ParamMes=3 gives 3.0 and a bad value leaves
                // 0.
                ParamMes = Convert.ToDouble(System.Web.HttpContext.Current.Request.QueryString["ParamMes"]);
            }
            catch
            {
            }


            ReportConfiguration ReportConfig = new ReportConfiguration("RelContabil.trdx", "~/Relatorios/");

            ReportConfig.RegisterDataSource("RelContabil.trdx", "GV_DS_teste", "bradator_cafinpi");

            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", ReportConfig);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamIgreja", ParamIgreja);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamAno", ParamAno);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamMes", ParamMes);
        }

        public string ParamIgreja = "";
        public double ParamAno = 0;
        public double ParamMes = 0;

    }
}
