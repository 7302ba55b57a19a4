namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// Provides encoder, decoder, sizeofer and helper methods for the struct PossibleValues.
    /// </summary>
    public static class PossibleValuesMarshaller
    {
        /// <summary>
        /// Calculates the size of the encoding of the value. This does not include space needed for type specific data,
        /// such as for arrays.
        /// </summary>
        /// <param name="value">The PossibleValues you would like to calculate the size for.</param>
        /// <returns>Returns the size of the encoding in bytes.</returns>
        public static int SizeOf(PossibleValues value)
        {
            // Sums the same two fields that Encode writes. A field added to Encode must also be
            // added here, or the computed size will not match the bytes written.
            int size = 0;
            size += SettingKeysMarshaller.SizeOf(value.SubKeys);
            size += SettingValuesListMarshaller.SizeOf(value.Values);
            return size;
        }

        /// <summary>
        /// Encodes a PossibleValues.
        /// </summary>
        /// <param name="toSend">The BinaryWriter that will be written to.</param>
        /// <param name="item">The PossibleValues that will be encoded.</param>
        /// <param name="ch">The ConnectionHandler to use for this message.</param>
        /// <param name="brokers">The InterfaceBrokers for the message.</param>
        public static void Encode(System.IO.BinaryWriter toSend, PossibleValues item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // SubKeys is written before Values, and Decode reads them back in that same order. The
            // two methods must change together.
            System.Collections.Generic.List<string> subKeysSet = item.SubKeys;
            // Both lists are required. A null list is reported through Dus.Assert before anything
            // for it is written.
            Ixvera.Proglibs.Dus.Dus.Assert(subKeysSet != null, "Marshalling error: Non-optional element 'item.SubKeys' in struct 'PossibleValues' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\PossibleValuesMarshaller.cs", 33, "Encode");
            SettingKeysMarshaller.Encode(toSend, subKeysSet, ch, brokers);
            System.Collections.Generic.List<System.Collections.Generic.List<string>> valuesSet = item.Values;
            Ixvera.Proglibs.Dus.Dus.Assert(valuesSet != null, "Marshalling error: Non-optional element 'item.Values' in struct 'PossibleValues' is null!", "DUS", @"C:\agent01\_work\5\b\Release_x64\interfaces\InterMediates\systemconfig.ifcodegen\generated\cs2\systemconfig\csharp2\src\PossibleValuesMarshaller.cs", 36, "Encode");
            SettingValuesListMarshaller.Encode(toSend, valuesSet, ch, brokers);
        }

        /// <summary>
        /// Reads a PossibleValues back from the current position of data, in the order Encode wrote
        /// it.
        /// </summary>
        public static PossibleValues Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers)
        {
            // Object initializer assignments run in the order written, so this order is the read
            // order.
            return new PossibleValues
            {
                SubKeys = SettingKeysMarshaller.Decode(data, ch, brokers),
                Values = SettingValuesListMarshaller.Decode(data, ch, brokers)
            };
        }
    }
}
