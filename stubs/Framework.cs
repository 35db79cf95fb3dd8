// Stand-in for the portal framework that hosts the module.
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

namespace Weikio.PluginFramework.Abstractions
{
    /// <summary>
    /// Declares no members here, whereas Weikio's IPluginCatalog requires members such as
    /// Initialize and GetPlugins, so an empty implementing class compiles only against this stub.
    /// </summary>
    public interface IPluginCatalog { }
}

namespace GALREVAN.Framework.Common
{
    public class TenantSettings
    {
        public long ApplicationId { get; set; }
    }

    public static class AutoMapperUtils
    {
        public static TDest AutoMap<TSource, TDest>(TSource source) =>
            new AutoMapper.MapperConfiguration(c => c.CreateMap<TSource, TDest>()).CreateMapper().Map<TDest>(source);
    }
}

namespace GALREVAN.Framework.Entities.Metadata.Extensions
{
    public static class MetaFieldExtensions
    {
        public static string GetMetaFieldValue(this Dictionary<string, string> metaFields, string name) => metaFields.GetValueOrDefault(name);
    }
}

namespace GALREVAN.PortalMng.Business.Models
{
    public class WebPortalSetting
    {
        public string HomePageUrl { get; set; }
        public string LogoNewsUrl { get; set; }
        public string LogoNewsNoBackgroundUrl { get; set; }
    }
}

namespace GALREVAN.PortalModules.Base.Business
{
    public interface IPortalSettingService
    {
        Task<object> GetPortalSetting(long applicationId);
    }
}

namespace GALREVAN.Framework.MvcModules
{
    public class ModuleViewModel
    {
        public Dictionary<string, string> ModuleConfig { get; set; }
    }

    public abstract class BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
        IPortalSettingService portalSettingService, TenantSettings tenantSettings) : ViewComponent
    {
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);

        protected Task<ModuleViewModel> Process(string moduleViewModel) => Task.FromResult(System.Text.Json.JsonSerializer.Deserialize<ModuleViewModel>(moduleViewModel));

        protected string GetViewPath(ModuleViewModel viewModel, string folder, string defaultView) => $"/Views/{folder}/{defaultView}";

        protected long GetApplicationId() => tenantSettings.ApplicationId;

        protected Task<object> GetPortalSetting(long applicationId) => portalSettingService.GetPortalSetting(applicationId);
    }
}
