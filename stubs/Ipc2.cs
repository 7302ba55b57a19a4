// Stand-in for the outside IPC library Ixvera.Proglibs.Ipc2, written from its callers in src/.
// It moves the marshalled bytes over TCP: the server listens on loopback (any address when remote
// connections are allowed) on the port in the environment variable IXVERA_IPC2_PORT (default
// 47100). Each frame is [int length][byte kind][int call id][payload]; kind is a request, a reply
// or an error reply. Every incoming request runs on a thread of its own, so a callback can arrive
// and call back while its caller waits for a reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Ixvera.Proglibs.Ipc2
{
    public interface IProxy
    {
        int StubId { get; }
        void ReleaseReferences();
        void IncreaseReferenceCount();
    }

    public interface IStub
    {
        int Id { get; }
        object Key { get; }
        bool LogCall(int methodId);
        ByteStream Receive(ByteStream data, ConnectionHandler ch);
        void IncreaseReferenceCount();
        int DecreaseReferenceCount(int amount);
    }

    /// <summary>A message being built (Writer) or one received (Reader).</summary>
    public class ByteStream
    {
        internal readonly MemoryStream Buffer;

        internal ByteStream(MemoryStream buffer)
        {
            Buffer = buffer;
            Writer = new BinaryWriter(buffer);
            Reader = new BinaryReader(buffer);
        }

        public BinaryWriter Writer { get; }
        public BinaryReader Reader { get; }
    }

    /// <summary>One connection, on either side: the stubs it serves and the proxies it holds.</summary>
    public class ConnectionHandler
    {
        private const byte REQUEST = 0, REPLY = 1, ERROR = 2;

        private class Pending
        {
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
            public byte Kind;
            public byte[] Data;
        }

        private readonly TcpClient mClient;
        private readonly BinaryWriter mWriter;
        private readonly BinaryReader mReader;
        private readonly List<string> mModules;
        private readonly object mWriteLock = new object();
        private readonly Dictionary<int, Pending> mPending = new Dictionary<int, Pending>();
        private readonly Dictionary<int, IStub> mStubs = new Dictionary<int, IStub>();
        private readonly Dictionary<(object, Type), IStub> mStubsByKey =
            new Dictionary<(object, Type), IStub>(new KeyComparer());
        private readonly Dictionary<int, WeakReference<IProxy>> mProxies = new Dictionary<int, WeakReference<IProxy>>();
        private int mNextCallId;
        private int mNextStubId;
        private volatile bool mConnected = true;

        internal ConnectionHandler(TcpClient client, bool isServer, List<string> modules)
        {
            mClient = client;
            mClient.NoDelay = true;
            mWriter = new BinaryWriter(client.GetStream());
            mReader = new BinaryReader(client.GetStream());
            IsServer = isServer;
            mModules = modules;
        }

        internal ConnectionHandler Start()
        {
            new Thread(ReadLoop) { IsBackground = true, Name = "Ipc2 reader" }.Start();
            return this;
        }

        public bool IsServer { get; }
        public bool IsConnected => mConnected;

        public byte GetModuleId(string name) => (byte)mModules.IndexOf(name);

        public ByteStream Allocate(int size) => new ByteStream(new MemoryStream(size));

        public void Free(ByteStream stream) => stream?.Buffer.Dispose();

        /// <summary>
        /// Sends a request and waits for the peer's reply; null once the connection is lost. An
        /// exception on the peer's side is thrown here.
        /// </summary>
        public ByteStream Send(ByteStream stream, bool expectResult)
        {
            var pending = new Pending();
            int callId;
            lock (mPending)
            {
                if (!mConnected)
                {
                    return null;
                }
                callId = ++mNextCallId;
                mPending[callId] = pending;
            }
            if (!Write(REQUEST, callId, stream.Buffer.GetBuffer(), (int)stream.Buffer.Length))
            {
                Close();
            }
            pending.Done.Wait();
            if (pending.Kind == ERROR)
            {
                throw new InvalidOperationException("Remote call failed: " + System.Text.Encoding.UTF8.GetString(pending.Data));
            }
            return pending.Data == null ? null : new ByteStream(new MemoryStream(pending.Data));
        }

        public IStub GetOrCreateStub(object key, Type type, Func<object, int, ConnectionHandler, IStub> factory)
        {
            lock (mStubs)
            {
                if (mStubsByKey.TryGetValue((key, type), out var stub))
                {
                    stub.IncreaseReferenceCount();
                    return stub;
                }
                stub = factory(key, mNextStubId++, this);
                mStubs[stub.Id] = stub;
                mStubsByKey[(key, type)] = stub;
                return stub;
            }
        }

        public IStub GetStub(int id)
        {
            lock (mStubs)
            {
                return mStubs.TryGetValue(id, out var stub) ? stub : null;
            }
        }

        public void DecreaseStubReferenceCount(IStub stub, int amount, Type type)
        {
            lock (mStubs)
            {
                if (stub.DecreaseReferenceCount(amount) == 0)
                {
                    mStubs.Remove(stub.Id);
                    mStubsByKey.Remove((stub.Key, type));
                }
            }
        }

        public IProxy GetOrCreateProxy(int stubId, Func<int, ConnectionHandler, IProxy> factory)
        {
            lock (mProxies)
            {
                if (mProxies.TryGetValue(stubId, out var weak) && weak.TryGetTarget(out var proxy))
                {
                    proxy.IncreaseReferenceCount();
                    return proxy;
                }
                proxy = factory(stubId, this);
                mProxies[stubId] = new WeakReference<IProxy>(proxy);
                return proxy;
            }
        }

        public void RemoveProxy(int stubId)
        {
            lock (mProxies)
            {
                mProxies.Remove(stubId);
            }
        }

        internal void Close()
        {
            List<Pending> waiting;
            lock (mPending)
            {
                mConnected = false;
                waiting = new List<Pending>(mPending.Values);
                mPending.Clear();
            }
            mClient.Close();
            foreach (var pending in waiting)
            {
                pending.Done.Set();
            }
        }

        private bool Write(byte kind, int callId, byte[] data, int length)
        {
            try
            {
                lock (mWriteLock)
                {
                    mWriter.Write(length + 5);
                    mWriter.Write(kind);
                    mWriter.Write(callId);
                    mWriter.Write(data, 0, length);
                    mWriter.Flush();
                }
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                return false;
            }
        }

        private void ReadLoop()
        {
            try
            {
                while (true)
                {
                    int length = mReader.ReadInt32();
                    byte kind = mReader.ReadByte();
                    int callId = mReader.ReadInt32();
                    byte[] data = mReader.ReadBytes(length - 5);
                    if (data.Length != length - 5)
                    {
                        break;
                    }
                    if (kind == REQUEST)
                    {
                        new Thread(() => Answer(callId, data)) { IsBackground = true, Name = "Ipc2 call" }.Start();
                        continue;
                    }
                    Pending pending;
                    lock (mPending)
                    {
                        if (!mPending.Remove(callId, out pending))
                        {
                            continue;
                        }
                    }
                    pending.Kind = kind;
                    pending.Data = data;
                    pending.Done.Set();
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            Close();
        }

        /// <summary>The request's first int is the stub id; the stub reads the rest.</summary>
        private void Answer(int callId, byte[] data)
        {
            byte kind = REPLY;
            byte[] reply;
            try
            {
                var request = new ByteStream(new MemoryStream(data));
                int stubId = request.Reader.ReadInt32();
                var stub = GetStub(stubId);
                if (stub == null)
                {
                    throw new InvalidOperationException("No stub with id " + stubId);
                }
                var result = stub.Receive(request, this);
                reply = result == null ? new byte[0] : result.Buffer.ToArray();
            }
            catch (Exception e)
            {
                kind = ERROR;
                reply = System.Text.Encoding.UTF8.GetBytes(e.Message);
            }
            Write(kind, callId, reply, reply.Length);
        }

        private class KeyComparer : IEqualityComparer<(object, Type)>
        {
            public bool Equals((object, Type) a, (object, Type) b) => ReferenceEquals(a.Item1, b.Item1) && a.Item2 == b.Item2;
            public int GetHashCode((object, Type) k) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(k.Item1) ^ k.Item2.GetHashCode();
        }
    }

    /// <summary>The base of a module's connector: one server registration and its clients' connections.</summary>
    public class Connector
    {
        private TcpListener mListener;
        private readonly List<ConnectionHandler> mServed = new List<ConnectionHandler>();

        private static int Port =>
            int.TryParse(Environment.GetEnvironmentVariable("IXVERA_IPC2_PORT"), out var port) ? port : 47100;

        /// <summary>
        /// Only the server sets a checksum and clients send none, so this stand-in checks nothing.
        /// </summary>
        protected void SetProtocolChksum(string chksum)
        {
        }

        /// <summary>
        /// Listens for clients. On each new connection the registered instance gets the first
        /// stub, id 0, made by stubFactory.
        /// </summary>
        protected void RegisterServerImpl(string moduleName, bool allowRemote, Type type, object instance,
            Func<object, int, ConnectionHandler, IStub> stubFactory, List<string> modules)
        {
            var listener = new TcpListener(allowRemote ? IPAddress.Any : IPAddress.Loopback, Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            mListener = listener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var ch = new ConnectionHandler(listener.AcceptTcpClient(), true, modules);
                        ch.GetOrCreateStub(instance, type, stubFactory);
                        ch.Start();
                        lock (mServed)
                        {
                            mServed.Add(ch);
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                }
            }) { IsBackground = true, Name = "Ipc2 listener " + moduleName }.Start();
        }

        protected void UnregisterServerImpl()
        {
            mListener?.Stop();
            mListener = null;
            lock (mServed)
            {
                mServed.ForEach(ch => ch.Close());
                mServed.Clear();
            }
        }

        /// <summary>Connects to the server on host, or on this machine when host is null.</summary>
        protected ConnectionHandler ConnectImpl(string moduleName, string host, List<string> modules)
        {
            return new ConnectionHandler(new TcpClient(host ?? IPAddress.Loopback.ToString(), Port), false, modules).Start();
        }

        protected void DisconnectImpl(ConnectionHandler ch)
        {
            ch.Close();
        }
    }
}
