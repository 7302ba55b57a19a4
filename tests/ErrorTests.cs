/*
 * Checks that failures come back to the caller as InvalidOperationException with a message that
 * names the cause. The three cases are a hand-built request carrying method id 9999, a call made
 * after SystemConfigConnector.UnregisterServer, and encoding a record whose required field is
 * null. Each test builds its own Connection and disposes it at the end of the method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixvera.Proglibs.Ipc2;
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    public class ErrorTests
    {
        [Fact]
        public void AMethodIdNoStubKnowsReachesTheCallerAsAnException()
        {
            using var connection = new Connection();
            // The connection handler is fetched by reflection so that the test can build and send
            // a raw request without a typed proxy.
            var ch = (ConnectionHandler)connection.Client.GetType().GetMethod("GetConnectionHandler").Invoke(connection.Client, null);
            var request = ch.Allocate(9);
            // The request carries the client proxy's stub id, then the module id looked up for
            // "systemconfig", then method id 9999, which the assertion expects to be reported as
            // unsupported.
            request.Writer.Write(((IProxy)connection.Client).StubId);
            request.Writer.Write(ch.GetModuleId("systemconfig"));
            request.Writer.Write(9999);

            var e = Assert.Throws<InvalidOperationException>(() => ch.Send(request, true));
            Assert.Contains("Unsupported method: 9999", e.Message);
        }

        [Fact]
        public void ACallAfterTheServerWentAwayFailsInsteadOfHanging()
        {
            using var connection = new Connection();
            var settings = connection.Client.GetSettingsServer("settings");
            // The settings proxy is obtained first, so GetSetting runs on a proxy whose server has
            // already gone.
            SystemConfigConnector.UnregisterServer();

            var e = Assert.Throws<InvalidOperationException>(() => settings.GetSetting(new List<string> { "key" }));
            Assert.Contains("connection was lost", e.Message);
        }

        [Fact]
        public void ANonOptionalNullFieldIsRefused()
        {
            var writer = new BinaryWriter(new MemoryStream());
            // Values is an empty list, so SubKeys is the only null field and must be the one
            // named.
            var possibleValues = new PossibleValues { SubKeys = null, Values = new List<List<string>>() };
            var e = Assert.Throws<InvalidOperationException>(() => PossibleValuesMarshaller.Encode(writer, possibleValues, null, null));
            Assert.Contains("'item.SubKeys'", e.Message);

            // Make fills every TrayNames property, so after Kdk is cleared it is the only null and
            // must be named.
            var names = (TrayNames)new Values(14).Make(typeof(TrayNames));
            names.Kdk = null;
            e = Assert.Throws<InvalidOperationException>(() => TrayNamesMarshaller.Encode(writer, names, null, null));
            Assert.Contains("'item.Kdk'", e.Message);
        }
    }
}
