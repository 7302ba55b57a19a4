namespace Ixvera.IFace.Systemconfig
{
    /*****************************************************************************/

    /// <summary>
    /// PocConfig interface marshaller
    /// </summary>
    public static partial class PocConfigMarshaller
    {
    }
}
