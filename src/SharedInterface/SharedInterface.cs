/*
 * Contracts for a login object that reports whether it is logged in and exposes a sharable
 * password, and for an object storing one string.
 */
namespace Microsoft.Samples.SharedInterface
{
    public interface IUser
    {
        bool IsLogged { get; }
        string SharablePwd { get; }
        LogginMessage Login(string name, string password);
        LogginMessage Logout();
    }

    public interface ISharedInterface
    {
        void Set(string value);
        string Get();
    }

    public enum LogginMessage
    {
        LoginSecceeded,
        LoginFailed,
        LoggedOut
    }
}
