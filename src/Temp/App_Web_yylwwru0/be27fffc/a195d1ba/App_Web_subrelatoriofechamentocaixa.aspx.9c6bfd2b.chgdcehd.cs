/*
 * Shows the SubRelatorioFechamentoCaixa.trdx report for the ParamAno and ParamMes values in the
 * query string. OnInit converts each value to a double in its own try block, then builds a
 * ReportConfiguration for the file under ~/Relatorios/ with three data sources. It adds the
 * configuration and both numbers to the Telerik viewer's report source. OnLoad runs after OnInit
 * and calls Utility.CheckAuthentication, so the parameters are set before that call.
 */
namespace PROJETO.Reports {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.Profile;
    using System.Web.SessionState;
    
    
    /// <summary>
    ///Código de Classe para página do ASP.NET
    ///</summary>
    public class SubRelatorioFechamentoCaixa : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Controle do commonCss.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlLink commonCss;
        
        /// <summary>
        /// Controle do skinCss.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlLink skinCss;
        
        /// <summary>
        /// Controle do TelerikReportViewer1.
        /// </summary>
        protected global::Telerik.ReportViewer.Html5.WebForms.ReportViewer TelerikReportViewer1;
        
        /// <summary>
        /// Controle do form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        ///Propriedade auto gerada para Profile.
        ///</summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///Propriedade auto gerada para ApplicationInstance.
        ///</summary>
        protected new ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// The field defaults to 0.0, so a request without ParamAno still passes 0.0 to the report
        /// rather than no value.
        /// </summary>
        public double ParamAno = 0.0;
        
        public double ParamMes = 0.0;
        
        protected override void OnLoad(EventArgs e) {
            try {
                Utility.CheckAuthentication(this, true);
            }
            catch (System.Threading.ThreadAbortException) {
            }
        }
        protected override void OnInit(EventArgs e) {
            try {
                ParamAno = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamAno"]);
            }
            catch {
            }
            try {
                // A failure here leaves ParamMes at 0.0 without touching ParamAno. For example,
                // ?ParamAno=5&ParamMes= yields 5.0 and 0.0, because the empty string throws
                // FormatException.
                ParamMes = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamMes"]);
            }
            catch {
            }
            ReportConfiguration cfg = new ReportConfiguration("SubRelatorioFechamentoCaixa.trdx", "~/Relatorios/");
            cfg.RegisterDataSource("SubRelatorioFechamentoCaixa.trdx", "GV_DS_DadosSub", "idpbam_cafinpi");
            // The RelFechamentoCaixa page also registers GV_DS_DadosDizam, but for its own report
            // file. Each registration names the .trdx file it belongs to.
            cfg.RegisterDataSource("SubRelatorioFechamentoCaixa.trdx", "GV_DS_DadosDizam", "idpbam_cafinpi");
            cfg.RegisterDataSource("SubRelatorioFechamentoCaixa.trdx", "GV_DS_DadosLanc", "idpbam_cafinpi");
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", cfg);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamAno", ParamAno);
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_PARAM_ParamMes", ParamMes);
        }
    }
}
