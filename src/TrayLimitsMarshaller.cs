/*
 * Serializes a TrayLimits value for the Ipc2 connection layer as eighteen optional fields in one
 * fixed order: fourteen ints, one string and three bools. Each field goes out as a one-byte
 * presence flag, followed by the field's own encoding only when the flag is true. SizeOf predicts
 * the byte count that Encode produces, and Decode reads the same sequence back into a new
 * TrayLimits. The three methods must list the fields in identical order, because the stream
 * carries no field names or tags to realign a reader that disagrees with the writer.
 */
namespace Ixvera.IFace.Systemconfig {
	/// <summary>
	/// Stateless helpers; the connection handler is passed through on every call, so one instance
	/// of the class is never tied to one connection.
	/// </summary>
	public static class TrayLimitsMarshaller {
		/// <summary>
		/// Sums, per field, one byte for the presence flag plus the payload size when the field is
		/// set; the flag byte matches BinaryWriter.Write(bool), which writes exactly one byte.
		/// </summary>
		public static int SizeOf(TrayLimits value) {
			// Example: with only MaxSheets set the result is 18 + IntMarshaller.SizeOf(MaxSheets),
			// and with every field null it is 18.
			return
				  0
				+ (1 + ( value.MaxSheets == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxSheets.Value) ))
				+ (1 + ( value.MaxHeight == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxHeight.Value) ))
				+ (1 + ( value.MaxZFoldedSheets == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxZFoldedSheets.Value) ))
				+ (1 + ( value.MaxStapledSets == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxStapledSets.Value) ))
				+ (1 + ( value.MaxHeightUncoated == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxHeightUncoated.Value) ))
				+ (1 + ( value.MaxHeightCoated == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxHeightCoated.Value) ))
				+ (1 + ( value.MaxHeightSmall == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxHeightSmall.Value) ))
				+ (1 + ( value.MaxHeightLarge == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxHeightLarge.Value) ))
				+ (1 + ( value.MaxSheetsUncoated == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxSheetsUncoated.Value) ))
				+ (1 + ( value.MaxSheetsCoated == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxSheetsCoated.Value) ))
				+ (1 + ( value.MaxSheetsSmall == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxSheetsSmall.Value) ))
				+ (1 + ( value.MaxSheetsLarge == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.MaxSheetsLarge.Value) ))
				+ (1 + ( value.LargeSheetXSize == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.LargeSheetXSize.Value) ))
				+ (1 + ( value.LargeSheetZSize == null ? 0 : Ixvera.Proglibs.Ipc2.IntMarshaller.SizeOf(value.LargeSheetZSize.Value) ))
				+ (1 + ( value.LargeSheetTray == null ? 0 : Ixvera.Proglibs.Ipc2.StringMarshaller.SizeOf(value.LargeSheetTray) ))
				+ (1 + ( value.FullWhenUnequalZSize == null ? 0 : Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.FullWhenUnequalZSize.Value) ))
				+ (1 + ( value.FullWhenLargeAfterSmall == null ? 0 : Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.FullWhenLargeAfterSmall.Value) ))
				+ (1 + ( value.FullWhenContainsTabsChanged == null ? 0 : Ixvera.Proglibs.Ipc2.BoolMarshaller.SizeOf(value.FullWhenContainsTabsChanged.Value) ))
				;
		}
		/// <summary>
		/// Writes the fields in the same order SizeOf counts and Decode reads them; adding,
		/// removing or reordering a field here without doing the same in both other methods shifts
		/// every later field on the wire.
		/// </summary>
		public static void Encode(System.IO.BinaryWriter toSend, TrayLimits item, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
			// Each property is read once into a local, so the presence flag and the encoded value
			// come from the same read even if the getter computes its value.
			int? v_MaxSheets = item.MaxSheets;
			// The flag is written before the value so the reader knows whether a payload follows;
			// a null field costs only this byte.
			toSend.Write(v_MaxSheets != null);
			// The value's encoding is delegated to the Ipc2 int marshaller, so its byte size is
			// whatever IntMarshaller.SizeOf reports, not a fixed width assumed here.
			if(v_MaxSheets != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxSheets.Value, ch);

			int? v_MaxHeight = item.MaxHeight;
			toSend.Write(v_MaxHeight != null);
			if(v_MaxHeight != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxHeight.Value, ch);

			int? v_MaxZFoldedSheets = item.MaxZFoldedSheets;
			toSend.Write(v_MaxZFoldedSheets != null);
			if(v_MaxZFoldedSheets != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxZFoldedSheets.Value, ch);

			int? v_MaxStapledSets = item.MaxStapledSets;
			toSend.Write(v_MaxStapledSets != null);
			if(v_MaxStapledSets != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxStapledSets.Value, ch);

			int? v_MaxHeightUncoated = item.MaxHeightUncoated;
			toSend.Write(v_MaxHeightUncoated != null);
			if(v_MaxHeightUncoated != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxHeightUncoated.Value, ch);

			int? v_MaxHeightCoated = item.MaxHeightCoated;
			toSend.Write(v_MaxHeightCoated != null);
			if(v_MaxHeightCoated != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxHeightCoated.Value, ch);

			int? v_MaxHeightSmall = item.MaxHeightSmall;
			toSend.Write(v_MaxHeightSmall != null);
			if(v_MaxHeightSmall != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxHeightSmall.Value, ch);

			int? v_MaxHeightLarge = item.MaxHeightLarge;
			toSend.Write(v_MaxHeightLarge != null);
			if(v_MaxHeightLarge != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxHeightLarge.Value, ch);

			int? v_MaxSheetsUncoated = item.MaxSheetsUncoated;
			toSend.Write(v_MaxSheetsUncoated != null);
			if(v_MaxSheetsUncoated != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxSheetsUncoated.Value, ch);

			int? v_MaxSheetsCoated = item.MaxSheetsCoated;
			toSend.Write(v_MaxSheetsCoated != null);
			if(v_MaxSheetsCoated != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxSheetsCoated.Value, ch);

			int? v_MaxSheetsSmall = item.MaxSheetsSmall;
			toSend.Write(v_MaxSheetsSmall != null);
			if(v_MaxSheetsSmall != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxSheetsSmall.Value, ch);

			int? v_MaxSheetsLarge = item.MaxSheetsLarge;
			toSend.Write(v_MaxSheetsLarge != null);
			if(v_MaxSheetsLarge != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_MaxSheetsLarge.Value, ch);

			int? v_LargeSheetXSize = item.LargeSheetXSize;
			toSend.Write(v_LargeSheetXSize != null);
			if(v_LargeSheetXSize != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_LargeSheetXSize.Value, ch);

			int? v_LargeSheetZSize = item.LargeSheetZSize;
			toSend.Write(v_LargeSheetZSize != null);
			if(v_LargeSheetZSize != null)
				Ixvera.Proglibs.Ipc2.IntMarshaller.Encode(toSend, v_LargeSheetZSize.Value, ch);

			// The string is a reference type, so the null test is on the reference itself rather
			// than on a Nullable wrapper; an empty string is not null and is still flagged present
			// and encoded.
			System.String v_LargeSheetTray = item.LargeSheetTray;
			toSend.Write(v_LargeSheetTray != null);
			if(v_LargeSheetTray != null)
				Ixvera.Proglibs.Ipc2.StringMarshaller.Encode(toSend, v_LargeSheetTray, ch);

			// The three bool fields come last in the stream; as with the others, a null value
			// writes a false flag and no payload, so null stays distinct from false.
			bool? v_FullWhenUnequalZSize = item.FullWhenUnequalZSize;
			toSend.Write(v_FullWhenUnequalZSize != null);
			if(v_FullWhenUnequalZSize != null)
				Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, v_FullWhenUnequalZSize.Value, ch);

			bool? v_FullWhenLargeAfterSmall = item.FullWhenLargeAfterSmall;
			toSend.Write(v_FullWhenLargeAfterSmall != null);
			if(v_FullWhenLargeAfterSmall != null)
				Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, v_FullWhenLargeAfterSmall.Value, ch);

			// Final field; nothing is written after it, so the stream ends where SizeOf's sum
			// ends.
			bool? v_FullWhenContainsTabsChanged = item.FullWhenContainsTabsChanged;
			toSend.Write(v_FullWhenContainsTabsChanged != null);
			if(v_FullWhenContainsTabsChanged != null)
				Ixvera.Proglibs.Ipc2.BoolMarshaller.Encode(toSend, v_FullWhenContainsTabsChanged.Value, ch);
		}
		/// <summary>
		/// Rebuilds a TrayLimits by reading each presence flag and, when it is true, the payload,
		/// in exactly the order Encode wrote them.
		/// </summary>
		public static TrayLimits Decode(System.IO.BinaryReader data, Ixvera.Proglibs.Ipc2.ConnectionHandler ch, IInterfaceBrokers brokers) {
			// Fields whose flag is false are never assigned and keep whatever the TrayLimits
			// constructor gives them.
			TrayLimits ret = new TrayLimits();
			// ReadBoolean consumes one byte and treats any nonzero value as true; if the stream
			// ends early it throws EndOfStreamException, and the partly filled object is never
			// returned.
			bool p_MaxSheets = data.ReadBoolean();
			if(p_MaxSheets)
				ret.MaxSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxHeight = data.ReadBoolean();
			if(p_MaxHeight)
				ret.MaxHeight = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxZFoldedSheets = data.ReadBoolean();
			if(p_MaxZFoldedSheets)
				ret.MaxZFoldedSheets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxStapledSets = data.ReadBoolean();
			if(p_MaxStapledSets)
				ret.MaxStapledSets = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxHeightUncoated = data.ReadBoolean();
			if(p_MaxHeightUncoated)
				ret.MaxHeightUncoated = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxHeightCoated = data.ReadBoolean();
			if(p_MaxHeightCoated)
				ret.MaxHeightCoated = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxHeightSmall = data.ReadBoolean();
			if(p_MaxHeightSmall)
				ret.MaxHeightSmall = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxHeightLarge = data.ReadBoolean();
			if(p_MaxHeightLarge)
				ret.MaxHeightLarge = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxSheetsUncoated = data.ReadBoolean();
			if(p_MaxSheetsUncoated)
				ret.MaxSheetsUncoated = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxSheetsCoated = data.ReadBoolean();
			if(p_MaxSheetsCoated)
				ret.MaxSheetsCoated = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxSheetsSmall = data.ReadBoolean();
			if(p_MaxSheetsSmall)
				ret.MaxSheetsSmall = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_MaxSheetsLarge = data.ReadBoolean();
			if(p_MaxSheetsLarge)
				ret.MaxSheetsLarge = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_LargeSheetXSize = data.ReadBoolean();
			if(p_LargeSheetXSize)
				ret.LargeSheetXSize = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			bool p_LargeSheetZSize = data.ReadBoolean();
			if(p_LargeSheetZSize)
				ret.LargeSheetZSize = Ixvera.Proglibs.Ipc2.IntMarshaller.Decode(data, ch);
			// The string payload is read only when flagged, so a null LargeSheetTray on the
			// sending side arrives unassigned rather than as an empty string.
			bool p_LargeSheetTray = data.ReadBoolean();
			if(p_LargeSheetTray)
				ret.LargeSheetTray = Ixvera.Proglibs.Ipc2.StringMarshaller.Decode(data, ch);
			bool p_FullWhenUnequalZSize = data.ReadBoolean();
			if(p_FullWhenUnequalZSize)
				ret.FullWhenUnequalZSize = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
			bool p_FullWhenLargeAfterSmall = data.ReadBoolean();
			if(p_FullWhenLargeAfterSmall)
				ret.FullWhenLargeAfterSmall = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
			// Last read; any bytes after this field are left in the reader for whoever reads next.
			bool p_FullWhenContainsTabsChanged = data.ReadBoolean();
			if(p_FullWhenContainsTabsChanged)
				ret.FullWhenContainsTabsChanged = Ixvera.Proglibs.Ipc2.BoolMarshaller.Decode(data, ch);
			// The returned object holds only the fields that were flagged present in the stream.
			return ret;
		}
	}
}
