/*
 * Tests the reference counting of proxies. Handing out the same object twice must yield one proxy.
 * Releasing that proxy must remove the stub behind it, and asking again must build a new proxy.
 * The shared helper runs this check for objects returned by the printer configuration, by the
 * session and by the client, and for callbacks that the client passes to the server. A separate
 * test leaves a proxy unreleased and checks that the finalizer releases it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Ixvera.Proglibs.Ipc2;
using Xunit;

namespace Ixvera.IFace.Systemconfig.Tests
{
    public class ReferenceTests
    {
        /// <summary>
        /// A reference handed out twice is one proxy; releasing it sends both counts, so the stub
        /// is gone and a call on the released proxy fails; asking again makes a new one.
        /// </summary>
        private static void HandedOutTwiceThenReleased<T>(Func<T> get)
        {
            var first = get();
            Assert.Same(first, get());

            ((IProxy)first).ReleaseReferences();

            // The first method without out parameters is used, because its arguments can all be
            // made up front.
            var method = typeof(T).GetMethods().First(m => m.GetParameters().All(p => !p.IsOut));
            var args = method.GetParameters().Select(p => new Values(13).Make(p.ParameterType)).ToArray();
            // Reflection wraps the proxy's exception in TargetInvocationException, so the message
            // is read from InnerException.
            var e = Assert.Throws<TargetInvocationException>(() => method.Invoke(first, args));
            Assert.Contains("No stub", e.InnerException.Message);
            var again = get();
            Assert.NotSame(first, again);
            // The fresh proxy must work; a failure would surface as an exception here.
            method.Invoke(again, args);
        }

        [Fact]
        public void ReleaseSendsTheWholeCountAndRemovesTheStub()
        {
            using var connection = new Connection();
            // Serve's result is used as a Fake below, so its Returns table can be set.
            var printer = connection.Serve<IPrinterConfig>();
            connection.Serve<IScannerConfig>();
            connection.Serve<IControllerConfig>();
            connection.Serve<ILicenseConfig>();
            connection.Serve<IPocConfig>();
            connection.Serve<IEngineConfigSpec>();
            // Fixed Returns entries make each call of that return type answer with the same server
            // object. Without them, Values.Make would create a new fake on each call, and the two
            // gets in the helper would not yield the same proxy.
            Fake.Of(printer).Returns[typeof(IModule)] = Fake.Of<IModule>();
            Fake.Of(printer).Returns[typeof(IInputTray)] = Fake.Of<IInputTray>();
            Fake.Of(printer).Returns[typeof(IOutputTray)] = Fake.Of<IOutputTray>();
            Fake.Of(printer).Returns[typeof(IWasteBin)] = Fake.Of<IWasteBin>();
            // The settings server is likewise fixed, so the two GetSettingsServer calls hand out
            // one object.
            Fake.Of(connection.Server).Returns[typeof(ISettings)] = Fake.Of<ISettings>();
            var session = connection.Session;
            var client = session.GetPrinterConfiguration();

            HandedOutTwiceThenReleased(() => client.GetModuleByName("engine"));
            HandedOutTwiceThenReleased(() => client.GetInputTrayByMri("tray 1"));
            HandedOutTwiceThenReleased(client.GetErrorBin);
            HandedOutTwiceThenReleased(() => client.GetWasteBinByName("bin"));
            HandedOutTwiceThenReleased(() => connection.Client.GetSettingsServer("settings"));
            HandedOutTwiceThenReleased(session.GetPrinterConfiguration);
            HandedOutTwiceThenReleased(session.GetScannerConfiguration);
            HandedOutTwiceThenReleased(session.GetControllerConfiguration);
            HandedOutTwiceThenReleased(session.GetLicenseConfiguration);
            HandedOutTwiceThenReleased(session.GetPocConfiguration);
            HandedOutTwiceThenReleased(session.UpdateEngineConfiguration);
            HandedOutTwiceThenReleased(() => connection.Client.RegisterClient("session"));
        }

        /// <summary>
        /// NoInlining keeps both proxies local to this frame, so after it returns only the stub id
        /// remains and nothing refers to the proxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int StubIdOfAProxyLeftToTheFinalizer(IServerSession session)
        {
            // The proxy is handed out twice and never released, so the finalizer has the whole
            // count to release.
            session.GetPrinterConfiguration();
            return ((IProxy)session.GetPrinterConfiguration()).StubId;
        }

        [Fact]
        public void TheFinalizerReleasesAProxyNobodyReleased()
        {
            using var connection = new Connection();
            connection.Serve<IPrinterConfig>();
            int stubId = StubIdOfAProxyLeftToTheFinalizer(connection.Session);

            // Collecting and then waiting for pending finalizers runs the proxy's finalizer before
            // the check.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // A different stub id shows that the old stub was removed and a new one was created.
            Assert.NotEqual(stubId, ((IProxy)connection.Session.GetPrinterConfiguration()).StubId);
        }

        [Fact]
        public void ReleaseOfACallbackRemovesTheClientsStub()
        {
            using var connection = new Connection();
            var license = connection.Serve<ILicenseConfig>();
            var controller = connection.Serve<IControllerConfig>();
            var licenseClient = connection.Session.GetLicenseConfiguration();
            var controllerClient = connection.Session.GetControllerConfiguration();
            // The callback as the server received it is the last argument of the last call that
            // the given fake recorded.
            T OnServer<T>(object fake) => (T)Fake.Of(fake).LastCall.Args.Last();

            var engineClient = Fake.Of<IEngineConfigClient>();
            // Each get subscribes the same client fake again, so the two subscriptions must reach
            // the server as one proxy.
            HandedOutTwiceThenReleased(() => { connection.Session.SubscribeToEngineChanges(engineClient); return OnServer<IEngineConfigClient>(connection.ServerSession); });
            var controllerConfigClient = Fake.Of<IControllerConfigClient>();
            HandedOutTwiceThenReleased(() => { connection.Session.SubscribeToControllerChanges(controllerConfigClient); return OnServer<IControllerConfigClient>(connection.ServerSession); });
            var licenseNotifications = Fake.Of<ILicenseNotifications>();
            HandedOutTwiceThenReleased(() => { licenseClient.RegisterLicenseObserver(licenseNotifications); return OnServer<ILicenseNotifications>(license); });
            var speedNotifications = Fake.Of<ISpeedNotifications>();
            HandedOutTwiceThenReleased(() => { licenseClient.RegisterSpeedObserver(speedNotifications); return OnServer<ISpeedNotifications>(license); });
            var filesClient = Fake.Of<ICreateContainerContextFilesClient>();
            HandedOutTwiceThenReleased(() => { licenseClient.CreateContainerContextFiles("folder", filesClient); return OnServer<ICreateContainerContextFilesClient>(license); });
            var runningDays = Fake.Of<IRunningDaysNotifications>();
            HandedOutTwiceThenReleased(() => { controllerClient.RegisterRunningDaysObserver(runningDays); return OnServer<IRunningDaysNotifications>(controller); });
        }
    }
}
