/*
 * Console client for a .NET Remoting server: Main applies Client.exe.config, runs an interactive
 * login through a proxy at the LoginUrl setting, then endlessly sends each typed line to a second
 * proxy and times fetching the reply. Any exception ends the loop, printing only its message.
 */
namespace Microsoft.Samples.Client
{
    using System;
    using System.Configuration;
    using System.Runtime.Remoting;
    using Microsoft.Samples.SharedInterface;
    using System.Diagnostics;

    public static class ClientApp
    {
        private static IUser Login()
        {
            IUser IU = (IUser)Activator.GetObject(typeof(IUser),
          ConfigurationManager.AppSettings["LoginUrl"]);
            if (IU.IsLogged)
            {
                ReadLine("Is Logged .");
            }
            while (true)
            {
                
                // Repeats until the server returns LoginSecceeded; status messages also wait for
                // Enter because they go through ReadLine.
                if (IU.Login(ReadLine("Username : "), ReadLine("Password :  ")) == LogginMessage.LoginSecceeded)
                {
                    ReadLine("Login Succeed !.");
                    _ = IU.IsLogged;
                    // Logs in again with the server's SharablePwd as username and a fixed
                    // password, then logs out before returning.
                    IU.Login(IU.SharablePwd, "Renvavex");

                    IU.Logout();
                    return IU;
                }
                else
                {
                    ReadLine("Login Unsucceed !.");
                }
            }
        }

        public static void Main()
        {
            try
            { 
                RemotingConfiguration.Configure("Client.exe.config", false);
                Login();

                ISharedInterface SI =
             (ISharedInterface)Activator.GetObject(typeof(ISharedInterface),
             "tcp://localhost:8080/server.rem");

                while (true)
                {

                    SI.Set(Console.ReadLine());
                    var timer = Stopwatch.StartNew();
                    // Only Get is timed.
                    string req = SI.Get();
                        
                    Console.WriteLine("Ellapssed Time: " + timer.ElapsedMilliseconds);
                    // Counts two bytes per char, so 524288 chars show as 1; at most 100 characters
                    // of the reply are echoed.
                    Console.WriteLine($"Server responds: ({Byte2Mega(sizeof(char)*req.Length)})" + req.Substring(0, Math.Min(100, req.Length)));
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }

        private static string ReadLine(string message)
        {
            Console.Write(message);
            return Console.ReadLine();
        }
        public static float Byte2Mega(float o)
        {
            return o/1024/1024;
        }
    }
}
