namespace TalviNix.UI.Modulen.Onderhoud
{
	/// <summary>
	/// Checks which cost database modules (new build "D", maintenance "K") the licence holds and
	/// sets the kind of cost database the program consults to match.
	/// </summary>
	public interface ICheckOnderhoudsModulesDK
	{
		/// <summary>
		/// True when the new-build or the maintenance module (or both) is licensed.
		/// </summary>
		bool CheckOnderhoudsmodulesDK();

		/// <summary>
		/// True when the maintenance module is licensed; otherwise the user is told.
		/// </summary>
		bool CheckOnderhoudsmodulesD();
	}
}
