/*
 * Holds the dependencies of the MSIX updater: an HTTP client factory, configuration, the canary
 * URI provider and a logger kept both raw and wrapped with a prefix.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Xml.Serialization;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.UI.MsixUpdate.Lib;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class MsixUpdater : IMsixUpdater, IDisposable
{
    private readonly ILanraVan lanraVan;

    private readonly IHttpClientFactory _httpClientFactory;

    private readonly ILogger _loggerInner;

    private readonly ILogger logger;

    private readonly ICanaryAppInstallerUriProvider _canaryAppInstallerUriProvider;

    /// <summary>
    /// Plain string concatenation with nothing inserted between the parts, so the configured URL
    /// needs its own trailing '/'. A missing value throws InvalidOperationException on each read.
    /// </summary>
    private string ChannelAppInstallerUrl => (lanraVan.AppInstallerUrl.Value?.ToString() ?? throw new InvalidOperationException("No AppInstallerUrl")) + MsixUpdateConstants.AppInstallerFileName;

    public MsixUpdater(IHttpClientFactory httpClientFactory, ILogger<MsixUpdater> logger, ILanraVan lanraVan, ICanaryAppInstallerUriProvider canaryAppInstallerUriProvider)
    {
        this.lanraVan = lanraVan;
        _httpClientFactory = httpClientFactory;
        _loggerInner = logger;
        // The raw logger is kept alongside the prefixed one so it stays available undecorated.
        this.logger = new LoggerPrefixDecorator(logger, "Msix Update");
        _canaryAppInstallerUriProvider = canaryAppInstallerUriProvider;
    }
}
