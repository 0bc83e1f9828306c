/*
 * Exposes module checks on the text returned by BrinkSwbBeheer.LeesModule. Each property rereads
 * that text and tests for one digit, so "13" gives Start and Expert but not Pro.
 */
using TalviNix.BL.Brink.Beveiliging;

namespace TalviNix.UI.LicenseModule
{
    internal class BrinkSwBeheerWrapper : IBrinkSwBeheerWrapper
    {
        #region Public Methods

        public string LeesModule()
        {
            return BrinkSwbBeheer.LeesModule();
        }

        public bool HasModuleStart
        {
            get { return LeesModule().Contains("1"); }
        }

        public bool HasModulePro
        {
            get { return LeesModule().Contains("2"); }
        }

        public bool HasModuleExpert
        {
            get { return LeesModule().Contains("3"); }
        }

        #endregion
    }
}
