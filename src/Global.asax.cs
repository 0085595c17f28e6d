namespace ASP
{
    /// <summary>
    /// The site's application class, which the pages' ApplicationInstance property returns.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
