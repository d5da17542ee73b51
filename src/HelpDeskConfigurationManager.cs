namespace BrariVan.Business.HelpDesk
{
    public class HelpDeskConfigurationManager
    {
    }
}
