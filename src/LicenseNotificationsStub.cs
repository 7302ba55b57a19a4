/*
 * Runs license-update notifications that arrive over an Ipc2 connection on a local
 * ILicenseNotifications object. Receive reads the function id, decodes the license list, frees the
 * request buffer, calls Instance and returns an empty reply. A remove-ref message instead passes
 * its count to the connection handler. The stub's reference count starts at 1, rises with
 * IncreaseReferenceCount and falls by the given amount in DecreaseReferenceCount.
 */
using System;
using System.Collections.Generic;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class LicenseNotificationsStub : IStub
    { 
        // Stub.
        private readonly Byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        private Int32 mReferenceCount = 1;  // Assume that the first object should be 1.
        /// <summary>
        /// Key and Id come from the marshaller's GetOrCreateStub call: Key is the local object and
        /// Id is what proxies write at the front of their messages.
        /// </summary>
        internal LicenseNotificationsStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ILicenseNotifications instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }
        internal ILicenseNotifications Instance { get; }
        public int Id { get; }
        public object Key { get; }

        public bool LogCall(int methodId)
        {
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream toReturn = null;
            // The reader starts at the module byte, which is read only to step past it; the
            // function id comes next.
            ByteMarshaller.Decode(data.Reader, ch);
            int messageIdRaw = IntMarshaller.Decode(data.Reader, ch);
            FunctionID messageId = (FunctionID)messageIdRaw;
            switch (messageId)
            {
                case FunctionID.LICENSENOTIFICATIONS__REMOVE_REF:
                    {
                        // This is the proxy's whole count, so one message can release several
                        // references at once.
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        DecreaseReferenceCountLocked(amount);
                        toReturn = ch.Allocate(0);  // Sending back message size 0 -> no return data
                        ch.Free(data);
                    }
                    break;
                case FunctionID.LICENSENOTIFICATIONS_LICENSES_UPDATED:
                    {
                        List<LicenseInfo> updatedLicenses = LicenseOverviewMarshaller.Decode(data.Reader, ch, mBrokers);

                        // Freed before the callback, so the request buffer is not held while
                        // Instance.LicensesUpdated runs.
                        ch.Free(data);
                        Instance.LicensesUpdated(updatedLicenses);

                        int sizeOfReturnMessage = 0;
                        // A zero-size reply means no return data.
                        toReturn = ch.Allocate(sizeOfReturnMessage);
                    }
                    break;
                default:
                    ch.Free(data);
                    // An unknown function id is fatal, and toReturn stays null on this path.
                    Dus.Fatal("Unsupported method: " + messageIdRaw);
                    break;
            }
            return toReturn;
        }

        // reference counting
        public void IncreaseReferenceCount()
        {
            mReferenceCount++;
        }

        public int DecreaseReferenceCount(int amount)
        {
            mReferenceCount -= amount;
            // Releasing more than was added trips the assert, for example 1 - 2 = -1. The
            // remaining count is returned.
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            // The connection handler performs the decrement, given this stub and the interface
            // type.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(ILicenseNotifications));
        }
    }
}
