/*
 * Chooses which Kostenbestand mark to set from the modules the license provider reports, and
 * returns whether a matching module was found. Both fields are resolved from the IoC container
 * when the object is created.
 */
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.LicenseModule;

namespace TalviNix.UI.Modulen.Onderhoud
{
	public class BCheckOnderhoudsModulesDK : ICheckOnderhoudsModulesDK
	{
		private readonly TalviNix.UI.LicenseModule.ILicenseProvider _licenseProvider =
			TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.UI.LicenseModule.ILicenseProvider>();

		private readonly TalviNix.BL.BrinkKostenbestand.IKostenbestandRaadplegen _kostenbestandRaadplegen =
			TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.BL.BrinkKostenbestand.IKostenbestandRaadplegen>();

		public bool CheckOnderhoudsmodulesDK()
		{
			// The combined case must be tested first, because the single-module branches below
			// would also match it and set only one mark.
			if (_licenseProvider.HeeftModuleBrinkKb() && _licenseProvider.HeeftModuleOnderhoud())
			{
				_kostenbestandRaadplegen.ZetKostenbestandKenmerkOpOnderhoudEnNieuwBouw();
				return true;
			}

			if (_licenseProvider.HeeftModuleBrinkKb())
			{
				_kostenbestandRaadplegen.ZetKostenbestandKenmerkOpNieuwBouw();
				return true;
			}

			if (_licenseProvider.HeeftModuleOnderhoud())
			{
				_kostenbestandRaadplegen.ZetKostenbestandKenmerkOpOnderhoud();
				return true;
			}

			// Neither module is licensed: nothing is set and, unlike CheckOnderhoudsmodulesD, no
			// message is shown.
			return false;
		}

		public bool CheckOnderhoudsmodulesD()
		{
			if (_licenseProvider.HeeftModuleOnderhoud())
			{
				_kostenbestandRaadplegen.ZetKostenbestandKenmerkOpOnderhoud();
				return true;
			}

			// Without the Onderhoud module the user gets a modal message box, which blocks until
			// dismissed, before false is returned.
			var titel = ProjectResources.TRKostenbestand;
			System.Windows.Forms.MessageBox.Show(ProjectResources.TRA015015, titel);
			return false;
		}
	}
}
