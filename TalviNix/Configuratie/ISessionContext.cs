namespace TalviNix.Configuratie;

/// <summary>
/// The signed-in user of this session: company, user id and name, and whether the user is an
/// application administrator.
/// </summary>
public interface ISessionContext
{
    string CompanyId { get; }

    string UserId { get; }

    string UserName { get; }

    bool IsApplicationManager { get; }

    string GetCompanyId();

    string GetUserId();

    string GetUserName();
}
