/*
 * Converts the TrayNames struct to and from a binary stream by handing each field to a per-field
 * marshaller in a fixed order: three strings, one int, then six string lists. SizeOf adds up the
 * encoded size of each field, Encode writes the fields to a BinaryWriter, and Decode reads them
 * back from a BinaryReader. Decode tells fields apart only by their position in the stream, so all
 * three methods must list the fields in the same order and must change together. Encode checks
 * each list field with Dus.Assert before passing it on, but does not check the string fields.
 */
namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Provides encoder, decoder, sizeofer and helper methods for the struct TrayNames.
    /// </summary>
    public static class TrayNamesMarshaller
    {
        /// <summary>
        /// Calculates the size of the encoding of the value. This does not include space needed for type specific data,
        /// such as for arrays.
        /// </summary>
        /// <param name="value">The TrayNames you would like to calculate the size for.</param>
        /// <returns>Returns the size of the encoding in bytes.</returns>
        public static int SizeOf(TrayNames value)
        {
            // The total is the sum of each field's encoded size, added one field per line. Adding
            // a field to TrayNames needs a matching line here, in Encode and in Decode.
            int size = 0;
            size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.InternalName);
            size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.PresentationName);
            size += Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.Mri);
            // TrayNumber is the only field sized through IntMarshaller; the three fields above go
            // through StringMarshaller.
            size += Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.TrayNumber);
            // All six list fields go through OutputTrayNamesMarshaller, so they share one
            // encoding. Each list's size is counted separately, so an empty Jdf and a long Ps add
            // different amounts.
            size += OutputTrayNamesMarshaller.SizeOf(value.Jdf);
            size += OutputTrayNamesMarshaller.SizeOf(value.Ojt);
            size += OutputTrayNamesMarshaller.SizeOf(value.Xpif);
            size += OutputTrayNamesMarshaller.SizeOf(value.Xjt);
            size += OutputTrayNamesMarshaller.SizeOf(value.Kdk);
            size += OutputTrayNamesMarshaller.SizeOf(value.Ps);
            return size;
        }

        /// <summary>
        /// Encodes a TrayNames.
        /// </summary>
        /// <param name="toSend">The BinaryWriter that will be written to.</param>
        /// <param name="item">The TrayNames that will be encoded.</param>
        /// <param name="ch">The ConnectionHandler to use for this message.</param>
        /// <param name="brokers">The InterfaceBrokers for the message.</param>
        public static void Encode(System.IO.BinaryWriter toSend, TrayNames item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // The order of these writes must match the order of the Decode initializer exactly.
            // Swapping two writes of the same type, such as Mri and PresentationName, would not
            // fail, but Decode would put each value into the other's field. The string and int
            // marshallers take only ch, not brokers.
            Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.InternalName, ch);
            Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.PresentationName, ch);
            Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, item.Mri, ch);
            Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, item.TrayNumber, ch);
            // Each list field follows the same steps: it is copied to a local, checked non-null
            // with Dus.Assert, then encoded. Only the six list fields get this check.
            System.Collections.Generic.List<string> jdfSet = item.Jdf;
            Ixvera.Proglibs.Dus.Dus.Assert(jdfSet != null, "Marshalling error: Non-optional element 'item.Jdf' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 45, "Encode");
            OutputTrayNamesMarshaller.Encode(toSend, jdfSet, ch, brokers);
            System.Collections.Generic.List<string> ojtSet = item.Ojt;
            Ixvera.Proglibs.Dus.Dus.Assert(ojtSet != null, "Marshalling error: Non-optional element 'item.Ojt' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 48, "Encode");
            OutputTrayNamesMarshaller.Encode(toSend, ojtSet, ch, brokers);
            System.Collections.Generic.List<string> xpifSet = item.Xpif;
            Ixvera.Proglibs.Dus.Dus.Assert(xpifSet != null, "Marshalling error: Non-optional element 'item.Xpif' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 51, "Encode");
            OutputTrayNamesMarshaller.Encode(toSend, xpifSet, ch, brokers);
            System.Collections.Generic.List<string> xjtSet = item.Xjt;
            Ixvera.Proglibs.Dus.Dus.Assert(xjtSet != null, "Marshalling error: Non-optional element 'item.Xjt' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 54, "Encode");
            OutputTrayNamesMarshaller.Encode(toSend, xjtSet, ch, brokers);
            System.Collections.Generic.List<string> kdkSet = item.Kdk;
            Ixvera.Proglibs.Dus.Dus.Assert(kdkSet != null, "Marshalling error: Non-optional element 'item.Kdk' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 57, "Encode");
            OutputTrayNamesMarshaller.Encode(toSend, kdkSet, ch, brokers);
            System.Collections.Generic.List<string> psSet = item.Ps;
            Ixvera.Proglibs.Dus.Dus.Assert(psSet != null, "Marshalling error: Non-optional element 'item.Ps' in struct 'TrayNames' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\TrayNamesMarshaller.cs", 60, "Encode");
            // Ps is written last, so it is also the last value Decode reads for this struct.
            OutputTrayNamesMarshaller.Encode(toSend, psSet, ch, brokers);
        }

        /// <summary>
        /// Decode takes no length or field tags from the stream; it relies on the reader being
        /// positioned at the start of an encoded TrayNames.
        /// </summary>
        public static TrayNames Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // C# runs object initializer assignments in the order they are written, so each Decode
            // call below reads the next field from data in the same order Encode wrote them.
            return new TrayNames
            {
                InternalName = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
                PresentationName = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
                Mri = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch),
                TrayNumber = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch),
                Jdf = OutputTrayNamesMarshaller.Decode(data, ch, brokers),
                Ojt = OutputTrayNamesMarshaller.Decode(data, ch, brokers),
                Xpif = OutputTrayNamesMarshaller.Decode(data, ch, brokers),
                Xjt = OutputTrayNamesMarshaller.Decode(data, ch, brokers),
                Kdk = OutputTrayNamesMarshaller.Decode(data, ch, brokers),
                Ps = OutputTrayNamesMarshaller.Decode(data, ch, brokers)
            };
        }
    }
}
