/*
 * Defines startup steps. Each IStartupEventHandler exposes a message, an int Order, a fail reason
 * and RunStep, which returns a StartupEventResult. The extended interface adds AfterRunStep, which
 * takes an ILanraVanManager.
 */
using TalviNix.Configuratie.Interfaces;

namespace TalviNix.UI.Programma.Startup
{
  internal enum StartupEventOrderEnum
  {
    /// <summary>
    /// Only this member has an explicit value; the rest follow as 1, 2, 3 and on, so LoadDbType is
    /// 17. Inserting a member shifts every later number.
    /// </summary>
    StartTelemetryOperation = 0,
    InitConfiguration,
    StelTaalIn,
    LicentieActiveren,
    RegisterUnexpectedEventHandler,
    RegisterEncoding,
    LoadStyling,
    CrmGegevensAanvragen,
    ControleerSqlVerbinding,
    IngesteldeMappenAanmaken,
    StartFoxPro,
    ConverteerCentralFoxpro,
    DownloadDataBestanden,
    LoadToolbars,
    InitializeConfigurationValues,
    RegisterApplicationShutdown,
    TimersStarten,
    LoadDbType
  }

  public interface IStartupEventHandler
  {
    string Message { get; }
    int Order { get; }
    StartupEventResult RunStep ();

    bool RelatesToConfiguration { get; }

    string FailReason { get; }
  }

  public interface IStartupEventHandlerWithAction : IStartupEventHandler
  {
    void AfterRunStep ( ILanraVanManager configurationManager );
  }

}
