/*
 * Sets up a Telerik HTML5 viewer page for capaEnvelope.trdx under ~/Relatorios/ with one
 * registered data source and no request parameters. The configuration is built and passed to the
 * viewer in OnInit. This happens before OnLoad calls the shared authentication check inside a try
 * block that catches every exception.
 */
namespace PROJETO.Reports
{
	using System;
	using System.Web.UI;
	
	
	public partial class capaEnvelope : System.Web.UI.Page
	{
		
		protected System.Web.UI.HtmlControls.HtmlLink commonCss;
		
		protected System.Web.UI.HtmlControls.HtmlLink skinCss;
		
		protected Telerik.ReportViewer.Html5.WebForms.ReportViewer TelerikReportViewer1;
		
		protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                // A typed view of the request profile; the cast throws InvalidCastException if it
                // is not a DefaultProfile.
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
            ReportConfiguration ReportConfig = new ReportConfiguration("capaEnvelope.trdx", "~/Relatorios/");

            ReportConfig.RegisterDataSource("capaEnvelope.trdx", "GV_DS_DadosMembro", "bradator_cafinpi");

            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", ReportConfig);
        }
    }
}
