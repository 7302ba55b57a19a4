/*
 * Registers an ISystemConfig implementation as the server for this module, or connects a client
 * and returns a proxy to the server's root ISystemConfig. Both paths use one shared static
 * connector instance, name the same module dependencies, and take a broker set that builds the
 * stubs and proxies. Connecting sends a CONNECT request, decodes the proxy and the server's
 * version string from the reply, and asserts that the version matches the client's.
 */
using Ixvera.Proglibs.Ipc2;
using Ixvera.Proglibs.Dus;
using System.Collections.Generic;

namespace Ixvera.IFace.Systemconfig
{
    public class SystemConfigConnector : Connector
    {
        /// <summary>
        /// Every static method works through this one instance, so registration, connection and
        /// disconnection share its state.
        /// </summary>
        private static SystemConfigConnector sInstance = new SystemConfigConnector();

        /// <summary>
        /// Compared with the version string the server sends back on connect; it has to match
        /// SERVER_VERSION in SystemConfigStub.
        /// </summary>
        const string CLIENT_VERSION = "70.0.0";

        public static void RegisterServer(ISystemConfig instance)
        {
            RegisterServerUsingBrokers(instance, false, new InterfaceBrokers());
        }

        public static void RegisterServer(ISystemConfig instance, bool allowRemote)
        {
            RegisterServerUsingBrokers(instance, allowRemote, new InterfaceBrokers());
        }

        public static void RegisterServerUsingBrokers(ISystemConfig instance, IInterfaceBrokers brokers)
        {
            RegisterServerUsingBrokers(instance, false, brokers);
        }

        public static void RegisterServerUsingBrokers(ISystemConfig instance, bool allowRemote, IInterfaceBrokers brokers)
        {
            // The checksum is set before RegisterServerImpl runs.
            sInstance.SetProtocolChksum("6A21E169509B74ED2A557F3911C5F125");
            var moduleDependencies = new List<string>() { "systemconfig", "licenses" };
            // The stub factory captures brokers and instance, so stubs created later for this
            // registration wrap the same implementation.
            sInstance.RegisterServerImpl(Defines.ModuleName, allowRemote, typeof(ISystemConfig), instance,
                (key, id, ch) => brokers.Systemconfig.MakeSystemConfigStub(key, id, ch, brokers, instance), moduleDependencies);
        }

        public static void UnregisterServer()
        {
            sInstance.UnregisterServerImpl();
        }

        #region Client side connect / disconnect

        public static ISystemConfig Connect()
        {
            return ConnectUsingBrokers(null, new InterfaceBrokers());
        }

        public static ISystemConfig Connect(string host)
        {
            return ConnectUsingBrokers(host, new InterfaceBrokers());
        }

        public static ISystemConfig ConnectUsingBrokers(IInterfaceBrokers brokers)
        {
            return ConnectUsingBrokers(null, brokers);
        }

        public static ISystemConfig ConnectUsingBrokers(string host, IInterfaceBrokers brokers)
        {
            var moduleDependencies = new List<string>() { "systemconfig", "licenses" };
            // A null host is passed through to ConnectImpl unchanged.
            var ch = sInstance.ConnectImpl(Defines.ModuleName, host, moduleDependencies);
            // Send simple init method in order to get a return value / proxy
            var init = ch.Allocate(9);
            IntMarshaller.Encode(init.Writer, 0, ch);
            ByteMarshaller.Encode(init.Writer, 0, ch);
            IntMarshaller.Encode(init.Writer, (int)FunctionID.SYSTEMCONFIG__CONNECT, ch);
            var res = ch.Send(init, true);
            // The reply is read in the order SystemConfigStub writes it for CONNECT: the
            // ISystemConfig reference first, then the version string.
            var retVal = SystemConfigMarshaller.Decode(res.Reader, ch, brokers);
            string serverVersion = StringMarshaller.Decode(res.Reader, ch);
            ch.Free(res);
            // The version check comes only after the proxy has been decoded and the reply freed.
            Dus.Assert(serverVersion == CLIENT_VERSION, string.Format("Server version differs from client version ({0} != {1})", serverVersion, CLIENT_VERSION));
            return retVal;
        }

        public static void Disconnect(ISystemConfig connectorProxy)
        {
            // Only a SystemConfigProxy works here; any other ISystemConfig makes the as-cast null
            // and the call throws.
            sInstance.DisconnectImpl((connectorProxy as SystemConfigProxy).GetConnectionHandler());
        }

        #endregion
    }
}
