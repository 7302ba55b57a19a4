using Ixvera.Proglibs.Ipc2;
using Ixvera.IFace.Systemconfig;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    /// <summary>
    /// WasteBin interface marshaller
    /// </summary>
    public static partial class WasteBinMarshaller
    {
    }
}
