namespace ASP
{
    /// <summary>The application class that the generated page code names.</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
