/// <summary>
/// The database provider: 0 = Access, 1 = SQL Server, 2 = MySQL.
/// </summary>
public enum DatabaseKind
{
    Access = 0,
    SqlServer = 1,
    MySql = 2,
}
