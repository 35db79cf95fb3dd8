/*
 * Renders the HTML content module by processing the incoming module view model, picking a view
 * path and mapping the result into an HtmlContentModel. It then fills in the configured Content
 * field and branding values from the application's portal setting before returning the view.
 */
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.UiHtmlContent.Models;
using GALREVAN.PortalModules.Base.Business;
using Weikio.PluginFramework.Abstractions;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.Framework.Entities.Metadata.Extensions;
using GALREVAN.PortalMng.Business.Models;

namespace GALREVAN.PortalModules.UiHtmlContent.Components
{
    public class HtmlContentViewComponent : BaseModuleComponent
    {
        public HtmlContentViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService, TenantSettings tenantSetting) : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
        {
        }

        public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
        {
            
            // Process runs first because both the view path and the mapped model are built from
            // its result.
            var viewModel = await Process(moduleViewModel);

            var viewPath = GetViewPath(viewModel, "Html", "HtmlContentDefault.cshtml");
            
            // Null when there is no setting or it is another type; the branding then stays empty.
            var portalSetting = (object)await GetPortalSetting(GetApplicationId()) as WebPortalSetting;

            // The properties below are assigned after mapping, so they replace whatever the
            // mapping put in them.
            var model = AutoMapperUtils.AutoMap<ModuleViewModel, HtmlContentModel>(viewModel);

            // Content stays null when the module has no config, since ?. skips the metadata
            // lookup.
            model.Content = viewModel.ModuleConfig?.GetMetaFieldValue("Content");
            model.HomePageUrl = portalSetting?.HomePageUrl;
            model.LogoNewsUrl = portalSetting?.LogoNewsUrl;
            model.LogoNewsNoBackgroundUrl = portalSetting?.LogoNewsNoBackgroundUrl;
            model.PortalSetting = portalSetting;
            return View(viewPath, model);
        }
    }
}
