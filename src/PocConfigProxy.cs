using System;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    /// <summary>
    /// A PocConfig Proxy implementation
    ///
    /// This class should not have any other public methods as those will not be available to
    /// clients of this proxy but are available on the client side of the connection
    /// In other words it should derive from the IPocConfig interface and just implement its methods
    /// </summary>
    internal partial class PocConfigProxy : IPocConfig, IProxy
    {
        /// <summary>
        /// Set by ReleaseReferences so the finalizer does not release a second time.
        /// </summary>
        private bool mDisposed = false;

        // The stub id for this proxy.
        public int StubId
        {
            get;
            private set;
        }
        private Ixvera.Proglibs.Ipc2.ConnectionHandler mConnectionHandler;		// The connection to use.
        private readonly IInterfaceBrokers mBrokers;
        private byte mModuleId = 0;

        /// <summary>
        /// Starts at 1 for the reference this proxy was created with. ReleaseReferences hands the
        /// whole count to the stub at once.
        /// </summary>
        private int mReferenceCount = 1;

        /// <summary>
        /// Proxy constructor.
        ///
        /// </summary>
        internal PocConfigProxy( int stubId, Ixvera.Proglibs.Ipc2.ConnectionHandler connectionHandler, IInterfaceBrokers brokers )
        {
            this.StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId( "systemconfig" );
        }

        /// <summary>
        /// Runs on the finalizer thread. An exception escaping a finalizer would end the process,
        /// which is why everything is caught.
        /// </summary>
        ~PocConfigProxy()
        {
            try
            {
                if ( !mDisposed )
                {
                    this.ReleaseReferences();
                }
            }
            catch ( Exception )
            {
                // Destructors are non-deterministic, just swallow
            }
        }

        /// <summary>
        /// Sends a 13-byte request: the 9-byte header plus the 4-byte count. mDisposed is set first
        /// so a later finalizer run does nothing.
        /// </summary>
        public void ReleaseReferences()
        {
            mDisposed = true;
            // When disconnected nothing is sent, but the proxy is still removed from the handler.
            if ( mConnectionHandler.IsConnected )
            {
                // send release reference to stub
                ByteStream toSend = mConnectionHandler.Allocate( 13 );
                IntMarshaller.Encode( toSend.Writer, this.StubId, mConnectionHandler );
                ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
                IntMarshaller.Encode( toSend.Writer, (int)FunctionID.POCCONFIG__REMOVE_REF, mConnectionHandler );
                // The stub subtracts this whole count. After two IncreaseReferenceCount calls it
                // is 3, and the stub drops 3.
                IntMarshaller.Encode( toSend.Writer, mReferenceCount, mConnectionHandler );
                // send and then free response
                ByteStream fromRecv = mConnectionHandler.Send( toSend, true );
                mConnectionHandler.Free( fromRecv );
            }

            //remove proxy from stubManager
            mConnectionHandler.RemoveProxy( this.StubId );
        }

        public void IncreaseReferenceCount()
        {
            lock ( this )
            {
                mReferenceCount++;
            }
        }

    }
}
