using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Business.Licentie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Identity;

namespace TalviNix.UI.LicenseModule
{
    /// <summary>
    /// The licensed modules: a module is there when the licence of this computer is activated (and
    /// its grace period has not passed) and the signed-in user has the role of that module. Without
    /// an activation nothing is licensed.
    /// </summary>
    public class LicenseProvider : ILicenseProvider
    {
        private readonly ILicentieActivatie _licentieActivatie = IoC.Resolve<ILicentieActivatie>();
        private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();

        public bool HeeftModuleDigit() => HeeftModule("digit");

        public bool HeeftModuleMeten() => HeeftModule("meten");

        public bool HeeftModuleSQL() => HeeftModule("sql");

        public bool HeeftModuleOfferte() => HeeftModule("offerte");

        public bool HeeftModuleADMI() => HeeftModule("admi");

        public bool HeeftModuleBrinkKb() => HeeftModule("brinkkb");

        public bool HeeftModuleOnderhoud() => HeeftModule("onderhoud");

        public bool HeeftModuleCuf() => HeeftModule("cuf");

        public bool HeeftModuleProject() => HeeftModule("project");

        public bool HeeftModuleBIMMeten() => HeeftModule("bimmeten");

        /// <summary>
        /// The module letter is one of the digits of the licensed packaging and pricing level
        /// ("1" start, "2" pro, "3" expert).
        /// </summary>
        public bool ControleerModulePricing(char moduleLetter)
        {
            return IsGeactiveerd() && _brinkSwbBeheer.LeesModule().IndexOf(moduleLetter) >= 0;
        }

        private bool HeeftModule(string module)
        {
            return IsGeactiveerd() && B2CLicentie.GeefInstance().HeeftRol(module);
        }

        private bool IsGeactiveerd()
        {
            return _licentieActivatie.HeeftActivatietoken && !_licentieActivatie.IsGenadetijdVerstreken;
        }
    }
}
