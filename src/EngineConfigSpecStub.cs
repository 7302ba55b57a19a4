/*
 * Holds the state of one server-side IEngineConfigSpec stub: the id sent to proxies, the key
 * object it was created for, the connection and brokers, and a reference count that proxies lower
 * through remove-reference messages.
 */
using Ixvera.Proglibs.Ipc2;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    internal partial class EngineConfigSpecStub : IStub
    {
        private readonly byte mModuleId = 0;
        private readonly Ixvera.Proglibs.Ipc2.ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;

        private int mReferenceCount = 1;

        internal EngineConfigSpecStub( object key, int id, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers, IEngineConfigSpec instance )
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
            // This method takes no lock.
            mReferenceCount++;
        }
        public int DecreaseReferenceCount( int amount )
        {
            // Example: a count of 3 and an amount of 3 leave 0, which is returned. Any result
            // below 0 trips the assert.
            mReferenceCount -= amount;
            Ixvera.Proglibs.Dus.Dus.Assert( mReferenceCount >= 0, "Negative reference count" );
            return mReferenceCount;
        }
        private void DecreaseReferenceCountLocked( int amount )
        {
            // The decrease goes through the connection handler, together with this stub and its
            // interface type, rather than calling DecreaseReferenceCount directly.
            mConnection.DecreaseStubReferenceCount( this, amount, typeof( IEngineConfigSpec ) );
        }

    }
}
