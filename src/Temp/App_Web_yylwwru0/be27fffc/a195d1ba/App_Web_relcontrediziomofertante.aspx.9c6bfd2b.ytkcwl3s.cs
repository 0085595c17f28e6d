/*
 * Shows the RelControleDizimistaOfertantes.trdx report in a Telerik HTML5 viewer without reading
 * any query-string values. OnInit creates a ReportConfiguration pointing at that file under
 * ~/Relatorios/ and registers two data sources on it, GV_DS_DadosDizimistas and
 * GV_DS_DadosCelulas. It then attaches the configuration to the viewer's report source as
 * GV_REPORT_CONFIGURATION. OnLoad, which runs after OnInit, calls Utility.CheckAuthentication.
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
    public class RelControleDizimistaOfertantes : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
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
            // Casts the running application object to the site's ASP.global_asax type. The cast
            // throws InvalidCastException if the instance is of another type.
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        protected override void OnLoad(EventArgs e) {
            try {
                Utility.CheckAuthentication(this, true);
            }
            catch (System.Threading.ThreadAbortException) {
            }
        }
        protected override void OnInit(EventArgs e) {
            ReportConfiguration cfg = new ReportConfiguration("RelControleDizimistaOfertantes.trdx", "~/Relatorios/");
            cfg.RegisterDataSource("RelControleDizimistaOfertantes.trdx", "GV_DS_DadosDizimistas", "idpbam_cafinpi");
            cfg.RegisterDataSource("RelControleDizimistaOfertantes.trdx", "GV_DS_DadosCelulas", "idpbam_cafinpi");
            // The configuration is the only parameter this page adds. Every report page here uses
            // this same GV_REPORT_CONFIGURATION key for it.
            this.TelerikReportViewer1.ReportSource.Parameters.Add("GV_REPORT_CONFIGURATION", cfg);
        }
    }
}
