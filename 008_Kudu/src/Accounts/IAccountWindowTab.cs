namespace Kudu.Accounts
{
    /// <summary>
    /// A tab of the account window that checks its fields before the account is saved.
    /// </summary>
    public interface IAccountWindowTab
    {
        bool ValidationOk();
    }
}
