// Stand-in for the remoting server: serves Login, for the user named on its command line, and server.rem on TCP port 8080.
namespace Microsoft.Samples.Server
{
    using System;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Threading;
    using Microsoft.Samples.SharedInterface;

    public class User : MarshalByRefObject, IUser
    {
        public bool IsLogged { get; private set; }

        public string SharablePwd { get; private set; }

        public LogginMessage Login(string name, string password)
        {
            string[] args = Environment.GetCommandLineArgs();
            if (name != args[1] || password != args[2])
            {
                return LogginMessage.LoginFailed;
            }
            IsLogged = true;
            SharablePwd = Guid.NewGuid().ToString();
            return LogginMessage.LoginSecceeded;
        }

        public LogginMessage Logout()
        {
            IsLogged = false;
            return LogginMessage.LoggedOut;
        }
    }

    public class Shared : MarshalByRefObject, ISharedInterface
    {
        private string value;

        public void Set(string value)
        {
            this.value = value;
        }

        public string Get()
        {
            return value;
        }
    }

    public static class ServerApp
    {
        public static void Main()
        {
            ChannelServices.RegisterChannel(new TcpChannel(8080), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(User), "Login", WellKnownObjectMode.Singleton);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(Shared), "server.rem", WellKnownObjectMode.Singleton);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
