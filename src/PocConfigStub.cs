/*
 * Represents one server-side IPocConfig stub: its Id and Key, the connection and brokers it was
 * made with, and a reference count. Proxies release references through Receive, which sends the
 * decrease through the connection handler.
 */
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class PocConfigStub : IStub
    {
        private readonly byte mModuleId = 0;
        private readonly Ixvera.Proglibs.Ipc2.ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;

        private int mReferenceCount = 1;

        internal PocConfigStub( object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IPocConfig instance )
        {
            mModuleId = ch.GetModuleId( "systemconfig" );
            this.Key = key;
            this.Id = id;
            this.mConnection = ch;
            this.mBrokers = brokers;
            Instance = instance;
        }

        public int Id
        {
            get;
            private set;
        }

        public object Key
        {
            get;
            private set;
        }
        public void IncreaseReferenceCount()
        {
            // This takes no lock, unlike the proxy's IncreaseReferenceCount.
            mReferenceCount++;
        }
        public int DecreaseReferenceCount( int amount )
        {
            // Example: a count of 2 and an amount of 1 leave 1, which is returned. A result below
            // zero fails the assert.
            mReferenceCount -= amount;
            Ixvera.Proglibs.Dus.Dus.Assert( mReferenceCount >= 0, "Negative reference count" );
            return mReferenceCount;
        }
        private void DecreaseReferenceCountLocked( int amount )
        {
            // Passes this stub and its interface type so that the connection handler performs the
            // decrease.
            mConnection.DecreaseStubReferenceCount( this, amount, typeof( IPocConfig ) );
        }

    }
}
