/*
 * Shows the EntradaMembroSemanal.trdx report in a Telerik HTML5 viewer, filtered by three
 * query-string values. OnInit reads Paramigreja, ParamCNPJ and ParamJurisdicao into public fields
 * and registers three data sources on a new report configuration. It then passes the configuration
 * and the three strings to the viewer as named report parameters. OnLoad runs the shared
 * authentication check afterwards.
 */
namespace PROJETO.Reports
{
	using System;
	using System.Web.UI;
	
	public partial class EntradaMembroSemanal : System.Web.UI.Page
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
                // A missing key makes the indexer return null, and ToString then throws. The catch
                // leaves the field at its initial empty string, so an absent Paramigreja yields ""
                // rather than an error.
                Paramigreja = System.Web.HttpContext.Current.Request.QueryString["Paramigreja"].ToString();
            }
            catch
            {
            }

            try
            {
                ParamCNPJ = System.Web.HttpContext.Current.Request.QueryString["ParamCNPJ"].ToString();
            }
            catch
            {
            }

            try
            {
                ParamJurisdicao = System.Web.HttpContext.Current.Request.QueryString["ParamJurisdicao"].ToString();
            }
            catch
            {
            }

            ReportConfiguration ReportConfig = new ReportConfiguration("EntradaMembroSemanal.trdx", "~/Relatorios/");

            ReportConfig.RegisterDataSource("EntradaMembroSemanal.trdx", "GV_DS_DadosLancamento", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("EntradaMembroSemanal.trdx", "GV_DS_DadosIgreja", "bradator_cafinpi");
            ReportConfig.RegisterDataSource("EntradaMembroSemanal.trdx", "GV_DS_DadosCentroCusto", "bradator_cafinpi");

            // The three string parameters are added even when they are empty, so the report always
            // receives all four entries under these names.
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", ReportConfig);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_Paramigreja", Paramigreja);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamCNPJ", ParamCNPJ);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamJurisdicao", ParamJurisdicao);
        }

        /// <summary>
        /// These are initialized at construction, before OnInit runs, which is what gives the catch
        /// blocks their empty-string fallback.
        /// </summary>
        public string Paramigreja = "";
        public string ParamCNPJ = "";
        public string ParamJurisdicao = "";


    }
}
