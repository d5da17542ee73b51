namespace BrariVan.Business.HelpDesk
{
    /// <summary>
    /// The in-process help desk that HelpDeskFactory loads: an interceptor over the business logic
    /// of HelpDeskDelegator.
    /// </summary>
    public class HelpDeskOnline : HelpDeskInterceptor
    {
        public HelpDeskOnline()
        {
            this.SecureDelegator = new HelpDeskDelegator();
        }
    }
}
