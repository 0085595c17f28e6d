/*
 * Signs a user in by checking the typed name and password with forms authentication, then sets a
 * session-only cookie and redirects, or shows an error message.
 */
namespace PROJETO
{
    using System;
    using System.Web.Security;
    using System.Web.UI.WebControls;

    public partial class Login : System.Web.UI.Page
    {

        protected System.Web.UI.HtmlControls.HtmlLink commonCss;

        protected System.Web.UI.HtmlControls.HtmlLink skinCss;

        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected TextBox txtUsuario;

        protected TextBox txtSenha;

        protected Button btnEntrar;

        protected Label lblMensagem;

        protected void btnEntrar_Click(object sender, EventArgs e)
        {
            if (FormsAuthentication.Authenticate(txtUsuario.Text, txtSenha.Text))
            {
                // Mono sends a sign-in with no page asked for to index.aspx, not to the defaultUrl of web.config.
                FormsAuthentication.SetAuthCookie(txtUsuario.Text, false);
                // With no ReturnUrl the user goes to the configured default page, otherwise to the
                // page they asked for; passing false lets the request finish instead of being
                // aborted.
                Response.Redirect(Request.QueryString["ReturnUrl"] == null ? FormsAuthentication.DefaultUrl : FormsAuthentication.GetRedirectUrl(txtUsuario.Text, false), false);
            }
            else
            {
                lblMensagem.Text = "Usuário ou senha inválidos.";
            }
        }
    }
}
