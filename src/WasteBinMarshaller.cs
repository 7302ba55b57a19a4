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
