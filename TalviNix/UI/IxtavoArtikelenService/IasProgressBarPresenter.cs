/*
 * Drives the IoC-resolved progress dialog from step events. The dialog opens at step 1 of any
 * process but the last and closes once the last process reaches its total. Every event sets the
 * maximum and the capped step.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.UI.ProgressBar;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Interfaces;

namespace TalviNix.UI.IxtavoArtikelenService;

internal class IasProgressBarPresenter : IProgressBarPresenter
{
    private readonly IProgressBarDialog _progressBar = TalviNix.DependencyConfiguration.IoC.Resolve<IProgressBarDialog>();
    
    public string Label
    {
        get => _progressBar.Label;
        set => _progressBar.Label = value;
    }

    public int Maximum
    {
        get => _progressBar.Maximum;
        set => _progressBar.Maximum = value;
    }
    
    public void PerformStep(object? sender, IBPerformStepEventArgs args)
    {
        if (args.Current == 1 && !args.IsTheLastProcess)
        {
            _progressBar.ShowProgressBar(null);
        }

        // Example: Current 12 of Total 10 in the last process closes the dialog, yet the step is
        // still updated to 10 afterwards.
        if (args.Current >= args.Total && args.IsTheLastProcess)
        {
            _progressBar.CloseProgressBar();
        }

        // Cap the current value at total in order to prevent exceptions
        int newStepValue = args.Current < args.Total ? args.Current : args.Total;
        _progressBar.Maximum = args.Total;
        _progressBar.UpdateStep(newStepValue);
    }
}
