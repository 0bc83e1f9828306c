/*
 * Registers the WinForms layer's services on top of those the core service registers, then scans
 * this assembly for MediatR handlers.
 */
namespace Ixtavo.IBArtikelenService.UI.WinForms;

using Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Webviewer;

public static class IasDependenciesConfiguration
{
    public static void Register(IServiceCollection services)
    {
        IBArtikelenService.IasDependenciesConfiguration.Register(services);

        services.AddSingleton<IIBArtikelenPresenter, IBArtikelenPresenter>();
        // Transient, so each consumer gets its own instance and a Url set on one is not seen by
        // another.
        services.AddTransient<IIBDomainUrl, IBDomainUrl>();
        services.AddSingleton<IIBArtikelenWebviewer, IBArtikelenWebviewer>();

        services.AddMediatR(cfg => cfg.RegisterServicesFromAssembly(typeof(IasDependenciesConfiguration).Assembly));
    }
}
