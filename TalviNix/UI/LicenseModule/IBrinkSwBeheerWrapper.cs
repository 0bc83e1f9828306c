namespace TalviNix.UI.LicenseModule
{
    /// <summary>
    /// The licensed modules (start, pro, expert) as BrinkSwbBeheer reads them from the licence.
    /// </summary>
    internal interface IBrinkSwBeheerWrapper
    {
        string LeesModule();

        bool HasModuleStart { get; }

        bool HasModulePro { get; }

        bool HasModuleExpert { get; }
    }
}
