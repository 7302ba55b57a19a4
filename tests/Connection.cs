using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixvera.IFace.Systemconfig.Tests
{
    /// <summary>
    /// A server registered with a fake ISystemConfig, and a client connected to it. The server's
    /// fakes hand out the fakes that Serve adds.
    /// </summary>
    public sealed class Connection : IDisposable
    {
        public readonly ISystemConfig Server = Fake.Of<ISystemConfig>();
        public readonly IServerSession ServerSession = Fake.Of<IServerSession>();
        public readonly ISystemConfig Client;
        private IServerSession mSession;

        public Connection()
        {
            Fake.Of(Server).Returns[typeof(IServerSession)] = ServerSession;
            SystemConfigConnector.RegisterServer(Server);
            Client = SystemConfigConnector.Connect();
        }

        /// <summary>The client's session, from ISystemConfig.RegisterClient.</summary>
        public IServerSession Session => mSession ??= Client.RegisterClient("tests");

        /// <summary>Makes the server's session hand out a new fake of T, and returns that fake.</summary>
        public T Serve<T>()
        {
            var fake = Fake.Of<T>();
            Fake.Of(ServerSession).Returns[typeof(T)] = fake;
            return fake;
        }

        public void Dispose()
        {
            SystemConfigConnector.Disconnect(Client);
            SystemConfigConnector.UnregisterServer();
        }
    }
}
