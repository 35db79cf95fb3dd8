// Example host: the portal program's part, serving the module's page.
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalMng.Business.Models;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

// Builds an MVC host that registers, as singletons, the services a module view component takes in
// its constructor, and routes requests by the default controller pattern, so Home/Index passes its
// module query value to the view component named HtmlContent as a string.
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton<IPluginCatalog, PluginCatalog>();
// Every request gets ApplicationId 1, which GetApplicationId in the base module component returns.
builder.Services.AddSingleton(new TenantSettings { ApplicationId = 1 });
builder.Services.AddSingleton<IPortalSettingService, PortalSettingService>();
var app = builder.Build();
app.MapDefaultControllerRoute();
app.Run();

public class HomeController : Controller
{
    /// <summary>
    /// The anonymous property name moduleViewModel must match the InvokeAsync parameter name for
    /// the value to reach the component.
    /// </summary>
    public IActionResult Index(string module) => ViewComponent("HtmlContent", new { moduleViewModel = module });
}

class PluginCatalog : IPluginCatalog { }

class PortalSettingService(IConfiguration configuration) : IPortalSettingService
{
    /// <summary>
    /// Ignores applicationId and binds the WebPortalSetting configuration section; a missing
    /// section yields null.
    /// </summary>
    public Task<object> GetPortalSetting(long applicationId) =>
        Task.FromResult<object>(configuration.GetSection("WebPortalSetting").Get<WebPortalSetting>());
}
