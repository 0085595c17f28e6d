/*
 * Shows the RelMovContaMensal.trdx report for a month and year taken from the query string. OnInit
 * parses ParamAno and ParamMes into double fields, each in its own try block, and registers four
 * data sources on a new report configuration. It then passes the configuration and both numbers to
 * the Telerik viewer as named parameters. OnLoad runs the shared authentication check after that.
 */
namespace PROJETO.Reports
{
	using System;
	using System.Web.UI;
	
	public partial class RelMovContaMensal : System.Web.UI.Page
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
                ParamAno = Convert.ToDouble(System.Web.HttpContext.Current.Request.QueryString["ParamAno"]);
            }
            catch
            {
            }


            try
            {
                // Parsed separately, so a bad ParamAno does not prevent ParamMes from being read;
                // ?ParamMes=11 gives 11.0.
                ParamMes = Convert.ToDouble(System.Web.HttpContext.Current.Request.QueryString["ParamMes"]);
            }
            catch
            {
            }

            ReportConfiguration ReportConfig = new ReportConfiguration("RelMovContaMensal.trdx", "~/Relatorios/");

            ReportConfig.RegisterDataSource("RelMovContaMensal.trdx", "GV_DS_DadosLancamento", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("RelMovContaMensal.trdx", "GV_DS_DadosIgreja", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("RelMovContaMensal.trdx", "GV_DS_DadosSaldoAnterior", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("RelMovContaMensal.trdx", "GV_DS_DadosMesSaldo", "bradator_cafinpi");

            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", ReportConfig);
            // Both numbers are added even when they have stayed at 0.
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamAno", ParamAno);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamMes", ParamMes);

        }

        public double ParamAno = 0;
        public double ParamMes = 0;
    }
}
