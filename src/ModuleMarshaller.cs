/*
 * Turns IModule references into a single Int32 id for IPC messages and back again. On the server,
 * Encode registers the module as a stub and writes that stub's id, and Decode turns a received id
 * back into the module held by that stub. On the client, Encode writes the proxy's stub id, and
 * Decode gets or creates a proxy for the id.
 */
using System.IO;




using Ixvera.Proglibs.Ipc2;



namespace Ixvera.IFace.Systemconfig
{
    public static class ModuleMarshaller
    {

        public static int SizeOf(IModule value)
        {
            // Always 4 because Encode writes one Int32 id.
            return 4;      
        }

        public static void Encode(BinaryWriter toSend, IModule module, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
          
            if (ch.IsServer)
            {      
                  
                // Reuses the stub already registered for this module, or builds one through the
                // broker.
                var stub = ch.GetOrCreateStub(module, typeof(IModule), 
                                              (key, id, handler) => brokers.Systemconfig.MakeModuleStub(key, id, handler, brokers, module));
                toSend.Write(stub.Id);
            }
            else
            {
                var proxy = module as IProxy;
              toSend.Write(proxy.StubId);
            }
        }
        
        public static IModule Decode(BinaryReader data, ConnectionHandler ch, IInterfaceBrokers brokers)
        {
    
            var stubId = data.ReadInt32();
            
            IModule par = null;
            if (ch.IsServer)
            {
                IStub stub = ch.GetStub(stubId);
                par = brokers.Systemconfig.GetModuleInstance(stub);
            }
            else
            {
                
                // Reuses the proxy for this id if one exists, so each stub id maps to a single
                // proxy.
                par =  ch.GetOrCreateProxy(stubId, (id, handler) => brokers.Systemconfig.MakeModuleProxy(id, handler, brokers)) as IModule;
              
            }
            return par;
            
        }
    }
}
