using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    /// <summary>
    /// Callbacks run the other way: the server calls the object that the client subscribed.
    /// </summary>
    public class NotificationTests
    {
        [Fact]
        public void EngineChangesReachTheSubscribedClient()
        {
            using var connection = new Connection();
            var client = Fake.Of<IEngineConfigClient>();
            connection.Session.SubscribeToEngineChanges(client);
            var onServer = (IEngineConfigClient)Fake.Of(connection.ServerSession).LastCall.Args[0];

            new Values(4).CallEveryMethod(onServer, client);

            // The client calls the server back from inside the callback, on the tray it was given.
            var tray = Fake.Of<IOutputTray>();
            Fake.Of(tray).Returns[typeof(int)] = 250;
            int maxSheets = 0;
            Fake.Of(client).Answer = (method, args) => maxSheets = ((IOutputTray)args[0]).GetMaxSheets();
            onServer.OutputTrayPreferredValueChanged(tray);
            Assert.Equal(250, maxSheets);
        }

        [Fact]
        public void ControllerChangesReachTheSubscribedClient()
        {
            using var connection = new Connection();
            var client = Fake.Of<IControllerConfigClient>();
            connection.Session.SubscribeToControllerChanges(client);
            var onServer = (IControllerConfigClient)Fake.Of(connection.ServerSession).LastCall.Args[0];

            new Values(5).CallEveryMethod(onServer, client);
        }
    }
}
