/*
 * The test registers one fake server through the broker form. It connects with each of the three
 * Connect forms in turn, checks that RegisterClient reaches the server and returns the served
 * session, and disconnects. After unregistering, it checks that a new Connect throws.
 */
using System;
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void EveryConnectFormReachesTheRegisteredServer()
        {
            var server = Fake.Of<ISystemConfig>();
            SystemConfigConnector.RegisterServerUsingBrokers(server, new InterfaceBrokers());
            try
            {
                var clients = new[]
                {
                    SystemConfigConnector.Connect(),
                    SystemConfigConnector.Connect("localhost"),
                    SystemConfigConnector.ConnectUsingBrokers(new InterfaceBrokers()),
                };
                for (int i = 0; i < clients.Length; i++)
                {
                    var session = Fake.Of<IServerSession>();
                    // A new session fake is returned for each client, so each client's result can
                    // be told apart from the earlier ones.
                    Fake.Of(server).Returns[typeof(IServerSession)] = session;
                    new Values(i).Same(session, clients[i].RegisterClient("client " + i), typeof(IServerSession));
                    // Calls[i] works only while each client makes exactly one call on the server
                    // fake, in loop order.
                    Assert.Equal("client " + i, Fake.Of(server).Calls[i].Args[0]);
                    SystemConfigConnector.Disconnect(clients[i]);
                }
            }
            finally
            {
                SystemConfigConnector.UnregisterServer();
            }
            // Once UnregisterServer has run, nothing is listening, so a plain Connect is expected
            // to throw.
            Assert.ThrowsAny<Exception>(() => SystemConfigConnector.Connect());
        }
    }
}
