namespace TalviNix.BL.Brink;

/// <summary>
/// Decides whether a model (or one of its layouts) is written to an export.
/// </summary>
public interface IMoetExporterenHandler
{
    bool OnMoetExporteren(object item);
}
