/*
 * Extends IDisposable, so holders should dispose it; ShowProgressBar's header defaults to null.
 */
using System;

namespace TalviNix.UI.ProgressBar
{
  public interface IProgressBarDialog : IDisposable
  {
    void ShowProgressBar ( string header = null );

    void UpdateStep ( int stepValue );

    void CloseProgressBar ();

    string Label { get; set; }
    int Maximum { get; set; }
  }
}
