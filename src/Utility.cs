namespace PROJETO
{
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;

    public static class Utility
    {
        /// <summary>
        /// Sends a request that is not signed in to the login page, with the address it asked for.
        /// The page is hidden first: under Mono's FastCGI server the redirect does not always end it,
        /// and its HTML would follow the redirect's body.
        /// </summary>
        public static void CheckAuthentication(Page page, bool tryLoginOnParent)
        {
            if (page.User.Identity.IsAuthenticated)
            {
                return;
            }
            page.Visible = false;
            // The raw URL, query included, is encoded into a single ReturnUrl value, so
            // "/a.aspx?x=1" becomes "%2fa.aspx%3fx%3d1".
            page.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(page.Request.RawUrl), true);
        }
    }
}
