using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Programma
{
	/// <summary>
	/// Brink non-MDI child window docking positie en persistentiebeheer.
	/// </summary>
	/// <remarks>
	/// Informeert BForm over de verplaatsen van Infragistics floating toolbars.
	/// </remarks>
	public class BTradDockManagerBeheer : DockManagerBeheer
	{
		/// <summary>
		/// Increase this after a format change.
		/// BrinkVersieConvertNaarV? issues if a new conversion needs to be defined after new increment.
		/// </summary>
		private const int TRAD_DOCK_FILE_VERSION = 3;

		/// <summary>
		/// Constructor, ouders: Infragistics form.
		/// </summary>
		/// <param name="form"></param>
		public BTradDockManagerBeheer(IDockableForm form)
			: base(form)
		{
			// Must set the version after the base constructor call because the base sets another specific value.
			m_DockFileVersion = TRAD_DOCK_FILE_VERSION;
		}

		/// <summary>
		/// Overriden: Language is a user setting, not a application setting.
		/// </summary>
		protected override string GetLanguage()
		{
			// Falls back to an empty string when no Optie/Taal value is stored.
			return BInstellingen.GeefInstance().LeesStringDef(-1, "Optie", "Taal", string.Empty);
		}

		/// <summary>
		/// Converts the docking attributes to the current docking version, called by Init() only when reading the file.
		/// </summary>
		protected override void ConvertDockManager(int version)
		{
			// Each step checks its own threshold, so a file several versions old passes through
			// every later step in order. A version 4 step would follow as a separate version < 4
			// check.
			if (version < 3)
			{
				ConvertDockingManagerToVersion3();
			}
		}

		private void ConvertDockingManagerToVersion3()
		{
		}
	}
}
