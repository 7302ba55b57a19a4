using System;
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    /// <summary>
    /// A EngineConfigSpec Proxy implementation
    ///
    /// This class should not have any other public methods as those will not be available to
    /// clients of this proxy but are available on the client side of the connection
    /// In other words it should derive from the IEngineConfigSpec interface and just implement its methods
    /// </summary>
    internal partial class EngineConfigSpecProxy : IEngineConfigSpec, IProxy
    {
        /// <summary>
        /// Marks that references were already released, so the finalizer skips a second release.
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
        /// Begins at 1 for the creating reference and grows with each IncreaseReferenceCount. All
        /// of it is returned in one REMOVE_REF.
        /// </summary>
        private int mReferenceCount = 1;

        /// <summary>
        /// Proxy constructor.
        ///
        /// </summary>
        internal EngineConfigSpecProxy( int stubId, Ixvera.Proglibs.Ipc2.ConnectionHandler connectionHandler, IInterfaceBrokers brokers )
        {
            this.StubId = stubId;
            mConnectionHandler = connectionHandler;
            mBrokers = brokers;
            mModuleId = mConnectionHandler.GetModuleId( "systemconfig" );
        }

        /// <summary>
        /// Finalizers run on their own thread, and an exception leaving one would terminate the
        /// process, so errors are swallowed.
        /// </summary>
        ~EngineConfigSpecProxy()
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
        /// Builds a 13-byte request: 9 header bytes plus a 4-byte count. Setting mDisposed first
        /// stops the finalizer from repeating this.
        /// </summary>
        public void ReleaseReferences()
        {
            mDisposed = true;
            // With no connection there is no one to notify, but the proxy is still removed
            // locally.
            if ( mConnectionHandler.IsConnected )
            {
                // send release reference to stub
                ByteStream toSend = mConnectionHandler.Allocate( 13 );
                IntMarshaller.Encode( toSend.Writer, this.StubId, mConnectionHandler );
                ByteMarshaller.Encode( toSend.Writer, mModuleId, mConnectionHandler );
                IntMarshaller.Encode( toSend.Writer, (int)FunctionID.ENGINECONFIGSPEC__REMOVE_REF, mConnectionHandler );
                // The stub drops this many references at once. For example, a count of 3 lowers
                // the stub's count by 3.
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
