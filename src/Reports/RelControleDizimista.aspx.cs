/*
 * Shows the RelControleDizimista.trdx report for one member identified by the ParamIDMembro
 * query-string value. OnInit parses that value to a double and registers two data sources on a new
 * report configuration. It then passes both to the Telerik viewer as named parameters. OnLoad,
 * which ASP.NET runs after OnInit, performs the shared authentication check.
 */
namespace PROJETO.Reports
{
	using System;
	using System.Web.UI;
	
	public partial class RelControleDizimista : System.Web.UI.Page
	{
		
		protected System.Web.UI.HtmlControls.HtmlLink commonCss;
		
		protected System.Web.UI.HtmlControls.HtmlLink skinCss;
		
		protected Telerik.ReportViewer.Html5.WebForms.ReportViewer TelerikReportViewer1;
		
		protected System.Web.UI.HtmlControls.HtmlForm form1;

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
                // A missing key converts to 0. A non-numeric value throws FormatException, which
                // the catch absorbs, leaving the initial 0; ?ParamIDMembro=17 gives 17.0.
                ParamIDMembro = Convert.ToDouble(System.Web.HttpContext.Current.Request.QueryString["ParamIDMembro"]);
            }
            catch
            {
            }

            ReportConfiguration ReportConfig = new ReportConfiguration("RelControleDizimista.trdx", "~/Relatorios/");
            
            ReportConfig.RegisterDataSource("RelControleDizimista.trdx", "GV_DS_DadosDizimista", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("RelControleDizimista.trdx", "GV_DS_DadosIgreja", "bradator_cafinpi");

            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", ReportConfig);
            // This is sent even when it is 0, so the report always receives this parameter.
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamIDMembro", ParamIDMembro);
        }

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
        /// <summary>
        /// It is initialized at construction, before OnInit, so 0 is already set if parsing fails.
        /// </summary>
        public double ParamIDMembro = 0;
    }
}
