using Ixtavo.IBArtikelenService.Business.IBActualisator;

namespace Ixtavo.IBArtikelenService.Interfaces;

/// <summary>
/// Supplied by the application: shows the progress of an update.
/// </summary>
public interface IProgressBarPresenter
{
    string Label { get; set; }

    int Maximum { get; set; }

    void PerformStep(object? sender, IBPerformStepEventArgs args);
}
