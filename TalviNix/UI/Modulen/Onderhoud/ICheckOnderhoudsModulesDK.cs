namespace TalviNix.UI.Modulen.Onderhoud
{
	/// <summary>
	/// Checks the licensed maintenance (D) and new-build (K) cost-file modules and sets the cost
	/// file mode to match, as BCheckOnderhoudsModulesDK does.
	/// </summary>
	public interface ICheckOnderhoudsModulesDK
	{
		/// <summary>True when new build, maintenance or both are licensed.</summary>
		bool CheckOnderhoudsmodulesDK();

		/// <summary>True when maintenance is licensed; otherwise the user is told.</summary>
		bool CheckOnderhoudsmodulesD();
	}
}
