/*
 * Runs speed notifications that arrive over an Ipc2 connection on a local ISpeedNotifications
 * object. Receive reads the function id and decodes two Int32 speeds. It then frees the request
 * buffer, calls Instance and returns an empty reply. A remove-ref message passes its count to the
 * connection handler. The reference count starts at 1 and is adjusted by IncreaseReferenceCount
 * and DecreaseReferenceCount.
 */
using System;
using Ixvera.Proglibs.Dus;
using Ixvera.Proglibs.Ipc2;

namespace Ixvera.IFace.Systemconfig
{
    internal class SpeedNotificationsStub : IStub
    { 
        // Stub.
        private readonly Byte mModuleId;
        private readonly ConnectionHandler mConnection;
        private readonly IInterfaceBrokers mBrokers;
        private Int32 mReferenceCount = 1;  // Assume that the first object should be 1.
        /// <summary>
        /// Key is the local object the stub wraps, and Id is the number proxies place at the start
        /// of their messages.
        /// </summary>
        internal SpeedNotificationsStub(object key, int id, ConnectionHandler ch, IInterfaceBrokers brokers, ISpeedNotifications instance)
        {
            mModuleId = ch.GetModuleId("systemconfig");
            Key = key;
            Id = id;
            mConnection = ch;
            mBrokers = brokers;
            Instance = instance;
        }
        internal ISpeedNotifications Instance { get; }
        public int Id { get; }
        public object Key { get; }

        public bool LogCall(int methodId)
        {
            return true;
        }

        public ByteStream Receive(ByteStream data, ConnectionHandler ch)
        {
            ByteStream toReturn = null;
            // The module byte is read only to step past it; the function id follows.
            ByteMarshaller.Decode(data.Reader, ch);
            int messageIdRaw = IntMarshaller.Decode(data.Reader, ch);
            FunctionID messageId = (FunctionID)messageIdRaw;
            switch (messageId)
            {
                case FunctionID.SPEEDNOTIFICATIONS__REMOVE_REF:
                    {
                        // The amount is the releasing proxy's full count, so it can be greater
                        // than 1.
                        int amount = IntMarshaller.Decode(data.Reader, ch);
                        DecreaseReferenceCountLocked(amount);
                        toReturn = ch.Allocate(0);  // Sending back message size 0 -> no return data
                        ch.Free(data);
                    }
                    break;
                case FunctionID.SPEEDNOTIFICATIONS_SPEEDS_UPDATED:
                    {
                        // Simplex is read before duplex, matching the order the proxy writes them.
                        Int32 updatedSimplexSpeed = IntMarshaller.Decode(data.Reader, ch);

                        Int32 updatedDuplexSpeed = IntMarshaller.Decode(data.Reader, ch);

                        // Freed before the callback, so the buffer is not held while SpeedsUpdated
                        // runs.
                        ch.Free(data);
                        Instance.SpeedsUpdated(updatedSimplexSpeed, updatedDuplexSpeed);

                        int sizeOfReturnMessage = 0;
                        toReturn = ch.Allocate(sizeOfReturnMessage);
                    }
                    break;
                default:
                    ch.Free(data);
                    // An unknown function id is fatal, and toReturn stays null.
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
            // Going below zero means more releases than references. For example, 1 - 2 = -1 trips
            // the assert.
            Dus.Assert(mReferenceCount >= 0, "Negative reference count");
            return mReferenceCount;
        }

        private void DecreaseReferenceCountLocked(int amount)
        {
            // The decrement is handed to the connection handler with this stub and its interface
            // type.
            mConnection.DecreaseStubReferenceCount(this, amount, typeof(ISpeedNotifications));
        }
    }
}
