/*
 * Carries data for the HTML content view: the inherited module view model members plus the
 * configured HTML content and portal branding values.
 */
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalMng.Business.Models;

namespace GALREVAN.PortalModules.UiHtmlContent.Models
{
    public class HtmlContentModel : ModuleViewModel
    {
        public string Content { get; set; }

        public string LogoNewsUrl { get; set; }

        public string LogoNewsNoBackgroundUrl { get; set; }

        public string HomePageUrl { get; set; }

        public WebPortalSetting PortalSetting { get; set; }

    }
}
