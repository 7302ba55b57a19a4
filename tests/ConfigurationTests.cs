/*
 * Each test opens a fresh Connection, which registers a server holding fakes and connects a client
 * to it. The test takes one configuration object from the client's session and passes it to
 * Values.CallEveryMethod together with the fake that the server hands out for the same interface.
 * Every Connection registers and unregisters the same server, and Connection.cs turns off test
 * parallelization for the whole assembly, so these tests run one at a time.
 */
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    /// <summary>
    /// Each configuration object that a session hands out: every method, with the fake on the
    /// server answering.
    /// </summary>
    public class ConfigurationTests
    {
        [Fact]
        public void ClientSessionAnswersAndHandsOutConfigurations()
        {
            using var connection = new Connection();
            var session = connection.Session;
            // Reading Session on the line above is what calls RegisterClient("tests"). This assert
            // checks that the server's fake recorded that name as the first argument of its last
            // call, so it must come after that read.
            Assert.Equal("tests", Fake.Of(connection.Server).LastCall.Args[0]);
            // ServerSession is the fake that the server returns for IServerSession, as set up in
            // Connection's constructor, so it is the fake on the other side of session.
            new Values(3).CallEveryMethod(session, connection.ServerSession);
        }

        [Fact]
        public void PrinterConfiguration()
        {
            using var connection = new Connection();
            // Serve has to run before GetPrinterConfiguration is called, so that the server's
            // session already hands out this fake when the client asks for it.
            var fake = connection.Serve<IPrinterConfig>();
            new Values(6).CallEveryMethod(connection.Session.GetPrinterConfiguration(), fake);
        }

        [Fact]
        public void ModulesTraysAndWasteBins()
        {
            using var connection = new Connection();
            var printer = connection.Serve<IPrinterConfig>();
            var module = Fake.Of<IModule>();
            var inputTray = Fake.Of<IInputTray>();
            var outputTray = Fake.Of<IOutputTray>();
            var wasteBin = Fake.Of<IWasteBin>();
            // Returns is keyed by the returned type, so a printer method that returns IOutputTray
            // gets outputTray. GetErrorBin below therefore reaches the same fake as any other
            // output tray lookup.
            Fake.Of(printer).Returns[typeof(IModule)] = module;
            Fake.Of(printer).Returns[typeof(IInputTray)] = inputTray;
            Fake.Of(printer).Returns[typeof(IOutputTray)] = outputTray;
            Fake.Of(printer).Returns[typeof(IWasteBin)] = wasteBin;
            var client = connection.Session.GetPrinterConfiguration();

            // One Values object is shared by all four checks below, unlike the other tests, which
            // make a new one per object.
            var values = new Values(7);
            values.CallEveryMethod(client.GetModuleByName("engine"), module);
            values.CallEveryMethod(client.GetInputTrayByMri("tray 1"), inputTray);
            values.CallEveryMethod(client.GetErrorBin(), outputTray);
            values.CallEveryMethod(client.GetWasteBinByMri("bin 1"), wasteBin);
        }

        [Fact]
        public void ScannerConfiguration()
        {
            using var connection = new Connection();
            var fake = connection.Serve<IScannerConfig>();
            new Values(8).CallEveryMethod(connection.Session.GetScannerConfiguration(), fake);
        }

        [Fact]
        public void ControllerConfiguration()
        {
            using var connection = new Connection();
            var fake = connection.Serve<IControllerConfig>();
            new Values(9).CallEveryMethod(connection.Session.GetControllerConfiguration(), fake);
        }

        [Fact]
        public void LicenseConfiguration()
        {
            using var connection = new Connection();
            var fake = connection.Serve<ILicenseConfig>();
            new Values(10).CallEveryMethod(connection.Session.GetLicenseConfiguration(), fake);
        }

        [Fact]
        public void PocConfiguration()
        {
            using var connection = new Connection();
            var fake = connection.Serve<IPocConfig>();
            new Values(11).CallEveryMethod(connection.Session.GetPocConfiguration(), fake);
        }

        [Fact]
        public void EngineConfigurationUpdate()
        {
            using var connection = new Connection();
            var fake = connection.Serve<IEngineConfigSpec>();
            new Values(12).CallEveryMethod(connection.Session.UpdateEngineConfiguration(), fake);
        }
    }
}
