using System;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace BirthDeathRegistration.Server
{
    /// <summary>
    /// Serves the data classes over .NET Remoting: each under its class name on one TCP channel.
    /// Usage: BirthDeathRegistration.Server.exe [port]
    /// </summary>
    public class Program
    {
        public const int DefaultPort = 8090;

        static readonly Type[] ServedClasses =
        {
            typeof(Registry.RegistryData), typeof(District.DistrictData), typeof(UserGroup.UserGroupData),
            typeof(AppDetails.AppDetailsData), typeof(Group_UserRights.Group_UserRightsData), typeof(UserObject.UserData),
            typeof(FileDetails.FileDetailsData), typeof(BusinessLogic.BirthBusinessLogic), typeof(BusinessLogic.DeathBusinessLogic)
        };

        public static void Register(int port)
        {
            ChannelServices.RegisterChannel(new TcpChannel(port), false);
            foreach (Type served in ServedClasses)
            {
                RemotingConfiguration.RegisterWellKnownServiceType(served, served.Name, WellKnownObjectMode.SingleCall);
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            // The certificates read their date words out of US English long dates.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            Register(port);
            Console.WriteLine("Birth and death registration server listening on TCP port " + port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
