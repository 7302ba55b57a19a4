using Ixvera.Proglibs.Ipc2;
using Ixvera.IFace.Systemconfig;
namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    /// <summary>
    /// EngineConfigSpec interface marshaller
    /// </summary>
    public static partial class EngineConfigSpecMarshaller
    {
    }
}
