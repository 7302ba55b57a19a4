/*
 * Carries an IRunningDaysNotifications reference across the connection as a single Int32 id. On
 * the client, Encode registers the local object as a stub and writes its id. On the server, Decode
 * wraps that id in a proxy. The server passes the object back by writing the proxy's StubId, and
 * the client resolves that id to the stub and its original instance.
 */
using System;
using System.IO;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    public static class RunningDaysNotificationsMarshaller
    {
        public static int SizeOf(IRunningDaysNotifications value)
        {
            // The size is always one Int32 id, whatever the value.
            return sizeof(Int32);
        }

        public static void Encode(BinaryWriter toSend, IRunningDaysNotifications runningDaysNotifications, ConnectionHandler ch,  IInterfaceBrokers brokers)
        {
            if(ch.IsServer)
            {
                // On the server the value must be a proxy; otherwise the as cast yields null and
                // reading StubId throws.
                var proxy              = runningDaysNotifications as IProxy;
                toSend.Write(proxy.StubId);
            }
            else
            {
                // The broker builds the stub around the object being encoded, and only the stub's
                // Id goes on the wire.
                IStub stub = ch.GetOrCreateStub(runningDaysNotifications, typeof(IRunningDaysNotifications),
                                                (key, id, handler) =>  brokers.Systemconfig.MakeRunningDaysNotificationsStub(key, id, handler, brokers, runningDaysNotifications));
                toSend.Write(stub.Id);
            }
        }

        public static IRunningDaysNotifications Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            IRunningDaysNotifications result = null;
            // Read before the branch, so server and client both consume 4 bytes.
            int proxyOrServerId = data.ReadInt32();
            if(ch.IsServer)
            {
                result = ch.GetOrCreateProxy(proxyOrServerId, (stubId, handler) => brokers.Systemconfig.MakeRunningDaysNotificationsProxy(stubId, handler, brokers)) as IRunningDaysNotifications;
            }
            else
            {
                // On the client, the id refers to a stub it created, and the broker returns the
                // local instance behind it.
                IStub stub                      = ch.GetStub(proxyOrServerId);
                result                          = brokers.Systemconfig.GetRunningDaysNotificationsInstance(stub);
            }
            return result;
        }
    }
}
