namespace TalviNix.Interfaces;

/// <summary>
/// The signed-in user and the licence (packaging and pricing level) that comes with the
/// sign-in. (Declared by the brink area for the licensed modules; the contracts area owns it.)
/// </summary>
public interface IBrinkSwbProvider
{
    string PackagingAndPricingLevel { get; }

    bool IsApplicatiebeheerder { get; }

    string Username { get; }

    string Emailadres { get; }

    string CompanyId { get; }

    string UserId { get; }

    bool Login();

    Task<bool> LoginAsync();

    bool IsIngelogd();

    void Uitloggen();
}
