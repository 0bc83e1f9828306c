/*
 * Links an AppId, a Rol and an object (ObjId, optional ObjType) in one record.
 */
namespace TalviNix.Data.MSSQL.Models;

public class AutObjRol
{
    public int Id { get; set; }

    public int AppId { get; set; }

    public int RolId { get; set; }

    public int ObjId { get; set; }

    public string? ObjType { get; set; }

    public Rol Rol { get; set; } = null!;
}
