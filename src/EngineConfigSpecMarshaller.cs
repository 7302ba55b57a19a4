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
