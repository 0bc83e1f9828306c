/*
 * Declares parameterless boolean module checks, plus ControleerModulePricing, which selects what
 * to check by a single char argument instead of a dedicated method.
 */
namespace TalviNix.UI.LicenseModule
{
  public interface ILicenseProvider
  {
    bool HeeftModuleDigit ();
    bool HeeftModuleMeten ();
    bool HeeftModuleSQL ();
    bool HeeftModuleOfferte ();
    bool HeeftModuleADMI ();
    bool HeeftModuleBrinkKb ();
    bool HeeftModuleOnderhoud ();
    bool HeeftModuleCuf ();
    bool HeeftModuleProject ();
    bool ControleerModulePricing (char moduleLetter);
    bool HeeftModuleBIMMeten ();
  }
}
