/*
 * Client-side ISystemConfig that turns each call into a request addressed by stub id and module
 * byte, sends it over the connection handler, and decodes the reply with the shared broker set. It
 * tracks how many references it stands for and returns them to the server in one REMOVE_REF
 * message when ReleaseReferences runs, either directly or from the finalizer.
 */
using System;

namespace Ixvera.IFace.Systemconfig
{
    // Proxy side implementation
    internal class SystemConfigProxy : ISystemConfig, Ixvera.Proglibs.Ipc2.IProxy
    {
        /// <summary>
        /// Set at the start of ReleaseReferences, so a finalizer that runs afterwards does not send
        /// a second REMOVE_REF.
        /// </summary>
        private bool mDisposed;
        private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;
        private readonly IInterfaceBrokers mBrokers;
        private byte mModuleId;
        public int StubId { get; }
        /// <summary>
        /// Starts at 1 for the reference the proxy was created with; ReleaseReferences hands the
        /// whole count back at once.
        /// </summary>
        private int mReferenceCount = 1;
        internal SystemConfigProxy(int stubId, Ixvera.Proglibs.Ipc2.ConnectionHandler connectionHandler, IInterfaceBrokers brokers)
        {
            StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId("systemconfig");
        }

        ~SystemConfigProxy()
        {
            try
            {
                if (!mDisposed)
                {
                    ReleaseReferences();
                }
            }
            catch(Exception){ }
        }

        public void ReleaseReferences()
        {
            mDisposed = true;
            if (mConnectionHandler.IsConnected)
            {
                // 13 bytes = 4 stub id + 1 module byte + 4 function id + 4 count.
                var request = mConnectionHandler.Allocate(13); // subject + function + count
                Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(request.Writer, StubId, mConnectionHandler); // subject
                Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(request.Writer, mModuleId, mConnectionHandler); // subject
                Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(request.Writer, (int)FunctionID.SYSTEMCONFIG__REMOVE_REF, mConnectionHandler); // function
                // For example, after two IncreaseReferenceCount calls the count is 3 and the
                // server stub is decremented by 3.
                Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(request.Writer, mReferenceCount, mConnectionHandler); // count
                var reply = mConnectionHandler.Send(request, true);
                mConnectionHandler.Free(reply);
            }
            // The proxy is removed from the handler even when disconnected and no message was
            // sent.
            mConnectionHandler.RemoveProxy(StubId);
        }

        public void IncreaseReferenceCount()
        {
            lock(this)
            { 
                mReferenceCount++;
            }
        }

        public Ixvera.Proglibs.Ipc2.ConnectionHandler GetConnectionHandler()
        {
            return mConnectionHandler;
        }

public ISettings GetSettingsServer(string name)
{
// The 9-byte header holds the stub id (4), module byte (1) and function id (4); the encoded name
// size is added to it.
int size = 9;
// arg 1 'name'
size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(name);
var arg = mConnectionHandler.Allocate(size);
Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(arg.Writer, StubId, mConnectionHandler);
Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(arg.Writer, mModuleId, mConnectionHandler);
// function
Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(arg.Writer, (int)FunctionID.SYSTEMCONFIG_GET_SETTINGS_SERVER, mConnectionHandler);
// arg 1 'name'
Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(arg.Writer, name, mConnectionHandler);
var reply = mConnectionHandler.Send(arg, true);
// A null reply means the connection dropped, and there is no return value to decode.
Ixvera.Proglibs.Dus.Dus.Assert(reply != null, "The connection was lost unexpectedly during method call but 'SystemConfig.GetSettingsServer' has a return value or out params!");
var retVal = SettingsMarshaller.Decode(reply.Reader, mConnectionHandler, mBrokers);
mConnectionHandler.Free(reply);
// Keeps the proxy reachable until the reply is decoded, so the finalizer cannot send REMOVE_REF
// while the call is still in progress.
GC.KeepAlive(this);
return retVal;
}

public IServerSession RegisterClient(string name)
{
int size = 9;
// arg 1 'name'
size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(name);
var arg = mConnectionHandler.Allocate(size);
Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(arg.Writer, StubId, mConnectionHandler);
Ixvera.Proglibs.Ipc2.ByteMarshaller.Encode(arg.Writer, mModuleId, mConnectionHandler);
// function
Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(arg.Writer, (int)FunctionID.SYSTEMCONFIG_REGISTER_CLIENT, mConnectionHandler);
// arg 1 'name'
Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(arg.Writer, name, mConnectionHandler);
var reply = mConnectionHandler.Send(arg, true);
Ixvera.Proglibs.Dus.Dus.Assert(reply != null, "The connection was lost unexpectedly during method call but 'SystemConfig.RegisterClient' has a return value or out params!");
// The reply holds only the encoded IServerSession reference.
var retVal = ServerSessionMarshaller.Decode(reply.Reader, mConnectionHandler, mBrokers);
mConnectionHandler.Free(reply);
GC.KeepAlive(this);
return retVal;
}
    }
}
