namespace TalviNix.UI.Identity;

/// <summary>
/// The one sign-in of the program: the container's IBrinkSwbProvider and GeefInstance are the same
/// object, so what LoginAsync reads from the token is what the licence and telemetry read.
/// </summary>
public sealed partial class B2CLicentie
{
	private static B2CLicentie? s_Instance;

	public static B2CLicentie GeefInstance()
	{
		return s_Instance ??= new B2CLicentie();
	}

	/// <summary>
	/// True when the sign-in carries the role of this program (calc-bouw or calc-instal) with the
	/// given name, such as "calc-bouw-meten".
	/// </summary>
	internal bool HeeftRol(string rol)
	{
		string gezocht = BepaalApplicationName() + "-" + rol;
		return _Scopes.Any(s => string.Equals(s, gezocht, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Asks the sign-in service for the id token again and reads the user from it.
	/// </summary>
	private bool VerkrijgIdToken()
	{
		if (!_asyncHelper.RunSync(VerkrijgIdTokenAsync))
			return false;

		VerwerkIdToken(_idToken);

		return true;
	}
}
