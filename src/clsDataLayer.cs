/*
 * Holds the device's parameter groups and live readings in plain property classes and moves them
 * over the USB or RS232 link as checksummed frames. Each group is turned into bytes by reflection,
 * property by property in declaration order, so the class layouts are the wire layouts. ReadGroup
 * and WriteGroup cut such an image into blocks, and Exchange frames each block, sends it and
 * checks the reply. Init must run first, since it picks the transport that Exchange and DeInit
 * use. Device calls report failure as false or null, while the file methods and GetLogListError
 * can throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace P34
{
    /*
     * Protokoll zum P34 (über clsUSB oder clsRS232), Rahmen wie in clsRS232 definiert:
     *   Byte 0     Anzahl der Nutzdaten (0 .. 56)
     *   Byte 1     Befehl
     *   Byte 2, 3  Argumente (Gruppe / Block, Punkt, Ein/Aus)
     *   Byte 4..7  CRC-32 (IEEE, 0xEDB88320, little endian) über Byte 0..3 und die Nutzdaten
     *   Byte 8..   Nutzdaten, Werte little endian (float 4, uint 4, ushort 2, byte 1 Byte)
     * Jeder Rahmen wird in einem 64-Byte-Puffer gesendet. Die Antwort trägt denselben Befehl und
     * dieselben Argumente; CMD_ERROR mit einem Fehlercode in Byte 8 heißt, das Gerät hat den
     * Rahmen abgelehnt (1 CRC, 2 unbekannter Befehl, 3 falsches Argument).
     *
     *   0x10 READ_PAR       Byte 2 Gruppe, Byte 3 Block -> Nutzdaten = Bytes Block*56 .. der Gruppe
     *   0x11 WRITE_PAR      Byte 2 Gruppe, Byte 3 Block, Nutzdaten = diese Bytes der Gruppe
     *   0x12 SAVE_PAR       Nutzdaten uint Maske (PAR_*): Gruppen im Flash speichern
     *   0x13 READ_DEFAULT   Default-Benutzergruppe in die Benutzergruppe kopieren
     *   0x14 GET_VERSION    -> ushort Version (108 = V 1.08)
     *   0x20 ACT_VALUES     -> clsActualValues
     *   0x21 ACT_INTERNAL   -> clsActualInternalValues
     *   0x22 ZERO           Nullpunkt setzen
     *   0x23 TEACH_PDIFF    Byte 2 Punkt
     *   0x24 TEACH_UOUT     Byte 2 Punkt, Nutzdaten uint Wert
     *   0x25 TEACH_IOUT     Byte 2 Punkt, Nutzdaten uint Wert
     *   0x26 VALVE_OFF      Byte 2: 1 Ventil aus, 0 Ventil ein
     * Gruppen: 0 teach, 1 user, 2 log, 3 user default; die Maskenbits sind 1 << Gruppe.
     * Eine Gruppe ist ihre öffentlichen Eigenschaften in der Reihenfolge der Deklaration.
     */

    public class clsTeachParameter
    {
        /// <summary>
        /// Group 0 on the wire is 4 + 2 + 2 + 4 * 4 = 24 bytes, so it fits in one block;
        /// reordering, adding or retyping a property shifts every byte after it.
        /// </summary>
        public float range { get; set; }
        public UInt16 varNo { get; set; }
        public UInt16 dateCode { get; set; }
        public uint serNo { get; set; }
        public uint configFlags { get; set; }
        public uint teachFlagsP { get; set; }
        public uint teachFlagsOther { get; set; }
    }

    public class clsUserParameter
    {
        /// <summary>
        /// Group 1 is packed without padding: 2 (unit) + 51 floats * 4 + 7 uints * 4 + 2 (unitRad)
        /// + 1 = 237 bytes. With the 56-byte blocks of the protocol note, that is four full blocks
        /// (224 bytes) and a last block of 13.
        /// </summary>
        public ushort unit { get; set; }
        public float pDiffScale_0 { get; set; }
        public float pDiffScale_1 { get; set; }
        public float pDiffScale_2 { get; set; }
        public float pDiffScale_3 { get; set; }
        public float pDiffScale_4 { get; set; }
        public float pDiffScale_5 { get; set; }
        public float pDiffScale_6 { get; set; }
        public float pDiffScale_7 { get; set; }
        public float pDiffScale_8 { get; set; }
        public float pDiffScale_9 { get; set; }
        public float pDiffScale_10 { get; set; }
        public float pDiffScale_11 { get; set; }
        public float pDiffScale_12 { get; set; }
        public float pDiffScale_13 { get; set; }
        public float pDiffScale_14 { get; set; }
        public float pDiffScale_15 { get; set; }
        public float pDiffScale_16 { get; set; }
        public float pDiffScale_17 { get; set; }
        public float pDiffScale_18 { get; set; }
        public float pDiffScale_19 { get; set; }
        public float radScale_0 { get; set; }
        public float radScale_1 { get; set; }
        public float radScale_2 { get; set; }
        public float radScale_3 { get; set; }
        public float radScale_4 { get; set; }
        public float radScale_5 { get; set; }
        public float radScale_6 { get; set; }
        public float radScale_7 { get; set; }
        public float radScale_8 { get; set; }
        public float radScale_9 { get; set; }
        public float radScale_10 { get; set; }
        public float radScale_11 { get; set; }
        public float radScale_12 { get; set; }
        public float radScale_13 { get; set; }
        public float radScale_14 { get; set; }
        public float radScale_15 { get; set; }
        public float radScale_16 { get; set; }
        public float radScale_17 { get; set; }
        public float radScale_18 { get; set; }
        public float radScale_19 { get; set; }
        public float pDiffCorrection { get; set; }
        public float kFactor { get; set; }
        public float lvfSupp { get; set; }
        public float extTemperatureScale_0 { get; set; }
        public float extTemperatureScale_20 { get; set; }
        public float radNormT { get; set; }
        public float radNormPAbs { get; set; }
        public float warnLevel_R1 { get; set; }
        public float warnLevel_R2 { get; set; }
        public float warnHyst_R1 { get; set; }
        public float warnHyst_R2 { get; set; }
        public uint configFlagsUser { get; set; }
        public uint filterMs { get; set; }
        public uint zeroMs { get; set; }
        public uint warnDelayOnMs_R1 { get; set; }
        public uint warnDelayOnMs_R2 { get; set; }
        public uint warnDelayOffMs_R1 { get; set; }
        public uint warnDelayOffMs_R2 { get; set; }
        public ushort unitRad { get; set; }
        /// <summary>
        /// 2 vor dem ersten Lesen: nudRadList nimmt 2 .. 20
        /// </summary>
        public byte radListValuesCnt { get; set; } = 2;
    }

    /// <summary>
    /// Zähler und Fehlerring (20 Einträge, counterError ist der neueste) des Geräts
    /// </summary>
    public class clsLogParameter
    {
        /// <summary>
        /// Group 2 is 8 uints (32 bytes), 20 ushort codes (40) and 20 uint times (80), 152 bytes in
        /// all; errorCode_i and errorTime_i are paired by name in GetLogListError.
        /// </summary>
        public uint counter { get; set; }
        public uint operatingTimeSec { get; set; }
        public uint calibCnt { get; set; }
        public uint pMinCnt { get; set; }
        public uint pMaxCnt { get; set; }
        public uint iOutErrorCnt { get; set; }
        public uint uOutErrorCnt { get; set; }
        public uint counterError { get; set; }
        public ushort errorCode_0 { get; set; }
        public ushort errorCode_1 { get; set; }
        public ushort errorCode_2 { get; set; }
        public ushort errorCode_3 { get; set; }
        public ushort errorCode_4 { get; set; }
        public ushort errorCode_5 { get; set; }
        public ushort errorCode_6 { get; set; }
        public ushort errorCode_7 { get; set; }
        public ushort errorCode_8 { get; set; }
        public ushort errorCode_9 { get; set; }
        public ushort errorCode_10 { get; set; }
        public ushort errorCode_11 { get; set; }
        public ushort errorCode_12 { get; set; }
        public ushort errorCode_13 { get; set; }
        public ushort errorCode_14 { get; set; }
        public ushort errorCode_15 { get; set; }
        public ushort errorCode_16 { get; set; }
        public ushort errorCode_17 { get; set; }
        public ushort errorCode_18 { get; set; }
        public ushort errorCode_19 { get; set; }
        public uint errorTime_0 { get; set; }
        public uint errorTime_1 { get; set; }
        public uint errorTime_2 { get; set; }
        public uint errorTime_3 { get; set; }
        public uint errorTime_4 { get; set; }
        public uint errorTime_5 { get; set; }
        public uint errorTime_6 { get; set; }
        public uint errorTime_7 { get; set; }
        public uint errorTime_8 { get; set; }
        public uint errorTime_9 { get; set; }
        public uint errorTime_10 { get; set; }
        public uint errorTime_11 { get; set; }
        public uint errorTime_12 { get; set; }
        public uint errorTime_13 { get; set; }
        public uint errorTime_14 { get; set; }
        public uint errorTime_15 { get; set; }
        public uint errorTime_16 { get; set; }
        public uint errorTime_17 { get; set; }
        public uint errorTime_18 { get; set; }
        public uint errorTime_19 { get; set; }
    }

    public class clsParameter
    {
        /// <summary>
        /// The field names teach, user and log are the group prefixes of the parameter file lines,
        /// so renaming a field changes the file format.
        /// </summary>
        public clsTeachParameter teach = new clsTeachParameter();
        public clsUserParameter user = new clsUserParameter();
        public clsLogParameter log = new clsLogParameter();
    }

    public class clsActualValues
    {
        /// <summary>
        /// This is the answer layout of ACT_VALUES: four floats and one uint, 20 bytes, which
        /// ReadValues requires exactly; ACT_INTERNAL below is also 20 bytes.
        /// </summary>
        public float pressureDiffFilter_pa { get; set; }
        public float pressureDiffFilter_rad { get; set; }
        public float pressureAbsFilter_pa { get; set; }
        public float temperatureExt_C { get; set; }
        public uint status { get; set; }
    }

    public class clsActualInternalValues
    {
        public float pressureDiffRaw_pa { get; set; }
        public float zeroOffset_pa { get; set; }
        public uint uOutTeachValue { get; set; }
        public uint iOutTeachValue { get; set; }
        public uint valveOff { get; set; }
    }

    public class clsDataLayer
    {
        internal const byte CMD_READ_PAR = 0x10;
        internal const byte CMD_WRITE_PAR = 0x11;
        internal const byte CMD_SAVE_PAR = 0x12;
        internal const byte CMD_READ_DEFAULT = 0x13;
        internal const byte CMD_GET_VERSION = 0x14;
        internal const byte CMD_ACT_VALUES = 0x20;
        internal const byte CMD_ACT_INTERNAL = 0x21;
        internal const byte CMD_ZERO = 0x22;
        internal const byte CMD_TEACH_PDIFF = 0x23;
        internal const byte CMD_TEACH_UOUT = 0x24;
        internal const byte CMD_TEACH_IOUT = 0x25;
        internal const byte CMD_VALVE_OFF = 0x26;
        /// <summary>
        /// A reply with CMD_ERROR fails the command comparison in CheckFrame, so the caller just
        /// gets null, and the error code in byte 8 is not read.
        /// </summary>
        internal const byte CMD_ERROR = 0xFF;

        /// <summary>
        /// Group numbers go into byte 2 of READ_PAR and WRITE_PAR. The loops here walk only 0 to 2,
        /// so GROUP_USER_DEFAULT appears only as the write target that SendConfig picks.
        /// </summary>
        internal const byte GROUP_TEACH = 0;
        internal const byte GROUP_USER = 1;
        internal const byte GROUP_LOG = 2;
        internal const byte GROUP_USER_DEFAULT = 3;

        /// <summary>
        /// Mask bits are 1 &lt;&lt; group, so PAR_USER | PAR_LOG = 2 | 4 = 6 selects user and log.
        /// </summary>
        public UInt32 PAR_TEACH = 1u << GROUP_TEACH;
        public UInt32 PAR_USER = 1u << GROUP_USER;
        public UInt32 PAR_LOG = 1u << GROUP_LOG;
        public UInt32 PAR_USER_DEFAULT = 1u << GROUP_USER_DEFAULT;

        /// <summary>
        /// These are local images of the device: reads overwrite them in place, and writes
        /// serialize whatever the caller has put into them.
        /// </summary>
        public clsParameter parameter = new clsParameter();
        public clsActualValues actualValues = new clsActualValues();
        public clsActualInternalValues actualInternalValues = new clsActualInternalValues();

        /// <summary>
        /// Holds USB, the enum's first value, until Init sets it; Init keeps its choice even when
        /// opening fails.
        /// </summary>
        private ConnectionType connection;
        private clsUSB usb = new clsUSB();
        private clsRS232 rs232 = new clsRS232();

        public bool Init(ConnectionType type)
        {
            connection = type;
            if (type == ConnectionType.USB)
                return usb.Init();
            return rs232.ComPortOpen();
        }

        public bool DeInit()
        {
            if (connection == ConnectionType.USB)
                return usb.DeInit();
            return rs232.ComPortClose();
        }

        public bool UsbDeviceConnected()
        {
            return usb._deviceDetected;
        }

        /// <summary>
        /// Sendet einen Rahmen und liefert die Nutzdaten der Antwort; null, wenn das Senden,
        /// das Empfangen oder die Prüfung von Länge, CRC und Befehl fehlschlägt.
        /// </summary>
        private byte[] Exchange(byte cmd, byte arg1, byte arg2, byte[] data)
        {
            // One buffer of header plus largest payload (64 bytes by the protocol note) serves
            // both directions, so each transport gets a whole frame; unused bytes of tx stay zero.
            byte[] tx = new byte[clsRS232.SERIAL_HEADER_SIZE + clsRS232.SERIAL_MAX_DATA_SIZE];
            byte[] rx = new byte[tx.Length];
            if (data == null) data = new byte[0];
            // The payload must fit in SERIAL_MAX_DATA_SIZE bytes; a longer array would overrun tx,
            // and Array.Copy throws.
            tx[clsRS232.SERIAL_DATA_LENGTH] = (byte)data.Length;
            tx[clsRS232.SERIAL_DATA_CMD] = cmd;
            tx[2] = arg1;
            tx[3] = arg2;
            Array.Copy(data, 0, tx, clsRS232.SERIAL_DATA_DATA, data.Length);
            // The CRC goes in last because Crc reads the length byte and covers bytes 0..3 and the
            // payload. It skips its own four bytes, so the same routine both makes the CRC and
            // checks it.
            BitConverter.GetBytes(Crc(tx)).CopyTo(tx, clsRS232.SERIAL_DATA_CRC);

            bool ok = connection == ConnectionType.USB
                ? usb.SendData(ref tx) && usb.GetData(ref rx)
                : rs232.ComPortSendData(ref tx) && rs232.ComPortGetData(ref rx);
            // The frame is checked before its length byte sizes the answer. Reply bytes 2 and 3
            // are covered by the CRC but not compared with the request, and the answer length is
            // left for callers to check.
            if (!ok || !CheckFrame(rx, cmd)) return null;
            byte[] answer = new byte[rx[clsRS232.SERIAL_DATA_LENGTH]];
            Array.Copy(rx, clsRS232.SERIAL_DATA_DATA, answer, 0, answer.Length);
            return answer;
        }

        /// <summary>
        /// Länge höchstens 56, CRC stimmt und der Befehl ist der erwartete
        /// </summary>
        internal static bool CheckFrame(byte[] frame, byte cmd)
        {
            // The length test comes first, so an oversized length is rejected even though Crc
            // would clamp it.
            return frame[clsRS232.SERIAL_DATA_LENGTH] <= clsRS232.SERIAL_MAX_DATA_SIZE
                && BitConverter.ToUInt32(frame, clsRS232.SERIAL_DATA_CRC) == Crc(frame)
                && frame[clsRS232.SERIAL_DATA_CMD] == cmd;
        }

        /// <summary>
        /// CRC-32 über Byte 0..3 und die Nutzdaten, die Byte 0 angibt
        /// </summary>
        internal static uint Crc(byte[] frame)
        {
            uint crc = 0xFFFFFFFF;
            // For example, with length 4 the loop sums bytes 0..3 and the four payload bytes.
            // Math.Min stops a corrupt length byte from reading past the frame.
            int end = clsRS232.SERIAL_DATA_DATA + Math.Min(frame[clsRS232.SERIAL_DATA_LENGTH], clsRS232.SERIAL_MAX_DATA_SIZE);
            for (int i = 0; i < end; i++)
            {
                if (i >= clsRS232.SERIAL_DATA_CRC && i < clsRS232.SERIAL_DATA_DATA) continue;
                crc ^= frame[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        private static PropertyInfo[] Properties(object group)
        {
            // Properties are sorted by metadata token to get declaration order, which
            // GetProperties does not promise. This order is the byte order of every group and the
            // line order of the parameter file.
            return group.GetType().GetProperties().OrderBy(p => p.MetadataToken).ToArray();
        }

        /// <summary>
        /// Eigenschaften in Deklarationsreihenfolge, little endian
        /// </summary>
        internal static byte[] ToBytes(object group)
        {
            // Only float, uint, ushort and byte properties are valid; any other type reaches the
            // byte cast and throws InvalidCastException.
            List<byte> bytes = new List<byte>();
            foreach (PropertyInfo p in Properties(group))
            {
                object v = p.GetValue(group);
                if (v is float) bytes.AddRange(BitConverter.GetBytes((float)v));
                else if (v is uint) bytes.AddRange(BitConverter.GetBytes((uint)v));
                else if (v is ushort) bytes.AddRange(BitConverter.GetBytes((ushort)v));
                else bytes.Add((byte)v);
            }
            return bytes.ToArray();
        }

        internal static void FromBytes(object group, byte[] bytes)
        {
            // Bytes are consumed with the same order and sizes as ToBytes. A shorter array throws,
            // and bytes past the last property are ignored.
            int i = 0;
            foreach (PropertyInfo p in Properties(group))
            {
                if (p.PropertyType == typeof(float)) { p.SetValue(group, BitConverter.ToSingle(bytes, i)); i += 4; }
                else if (p.PropertyType == typeof(uint)) { p.SetValue(group, BitConverter.ToUInt32(bytes, i)); i += 4; }
                else if (p.PropertyType == typeof(ushort)) { p.SetValue(group, BitConverter.ToUInt16(bytes, i)); i += 2; }
                else { p.SetValue(group, bytes[i]); i += 1; }
            }
        }

        private object Group(byte group)
        {
            // Any number other than 0 and 2, GROUP_USER_DEFAULT included, maps to the user object.
            if (group == GROUP_TEACH) return parameter.teach;
            if (group == GROUP_LOG) return parameter.log;
            return parameter.user;
        }

        private bool ReadGroup(byte group, object target)
        {
            // The current image is built only for its size and as a buffer; the blocks cover all
            // of it, so every byte is replaced.
            byte[] image = ToBytes(target);
            // For the 237-byte user group, chunks 0 to 4 are requested, and the last must answer
            // Math.Min(56, 237 - 224) = 13 bytes.
            for (int chunk = 0; chunk * clsRS232.SERIAL_MAX_DATA_SIZE < image.Length; chunk++)
            {
                byte[] answer = Exchange(CMD_READ_PAR, group, (byte)chunk, null);
                int offset = chunk * clsRS232.SERIAL_MAX_DATA_SIZE;
                // A failing block returns before FromBytes, so the target keeps its previous
                // values and a partial read never lands.
                if (answer == null || answer.Length != Math.Min(clsRS232.SERIAL_MAX_DATA_SIZE, image.Length - offset)) return false;
                answer.CopyTo(image, offset);
            }
            FromBytes(target, image);
            return true;
        }

        private bool WriteGroup(byte group, object source)
        {
            // Blocks go out in order, with offset / 56 as the block number in byte 3. For example,
            // the 152-byte log group goes as 56, 56 and 40 bytes. If a block fails, the blocks
            // before it have already been sent.
            byte[] image = ToBytes(source);
            for (int offset = 0; offset < image.Length; offset += clsRS232.SERIAL_MAX_DATA_SIZE)
            {
                byte[] data = image.Skip(offset).Take(clsRS232.SERIAL_MAX_DATA_SIZE).ToArray();
                if (Exchange(CMD_WRITE_PAR, group, (byte)(offset / clsRS232.SERIAL_MAX_DATA_SIZE), data) == null) return false;
            }
            return true;
        }

        public bool ReadParameterList(UInt32 mask)
        {
            // Groups are read in the order teach, user, log, and the loop stops at the first
            // failure, leaving later groups unread; the PAR_USER_DEFAULT bit has no effect here.
            for (byte group = GROUP_TEACH; group <= GROUP_LOG; group++)
                if ((mask & (1u << group)) != 0 && !ReadGroup(group, Group(group))) return false;
            return true;
        }

        /// <summary>
        /// Schreibt die Gruppen der Maske; mit asDefault geht die Benutzergruppe in die
        /// Default-Benutzergruppe des Geräts.
        /// </summary>
        public bool SendConfig(UInt32 mask, bool asDefault)
        {
            // For example, mask PAR_USER with asDefault sends parameter.user in WRITE_PAR frames
            // whose byte 2 is 3, while teach and log keep their own numbers. Storing in flash is
            // the separate SaveParameter call.
            for (byte group = GROUP_TEACH; group <= GROUP_LOG; group++)
            {
                if ((mask & (1u << group)) == 0) continue;
                byte target = (group == GROUP_USER && asDefault) ? GROUP_USER_DEFAULT : group;
                if (!WriteGroup(target, Group(group))) return false;
            }
            return true;
        }

        public bool SaveParameter(UInt32 mask)
        {
            // The mask travels as a 4-byte payload, and unlike the read and write loops, bit 3
            // (PAR_USER_DEFAULT) reaches the device here.
            return Exchange(CMD_SAVE_PAR, 0, 0, BitConverter.GetBytes(mask)) != null;
        }

        public bool ReadDefaultUserParameter()
        {
            // Only the device's user group changes; parameter.user keeps its old values until a
            // ReadParameterList with PAR_USER.
            return Exchange(CMD_READ_DEFAULT, 0, 0, null) != null;
        }

        public bool GetSwVersion(ref int version)
        {
            // version is left unchanged unless a 2-byte answer arrives; 108 means V 1.08.
            byte[] answer = Exchange(CMD_GET_VERSION, 0, 0, null);
            if (answer == null || answer.Length != 2) return false;
            version = BitConverter.ToUInt16(answer, 0);
            return true;
        }

        /// <summary>
        /// Text des Eintrags i im Fehlerring des Logs
        /// </summary>
        public string GetLogListError(int i)
        {
            // i must be 0 to 19; any other index finds no property, and calling GetValue on that
            // null throws NullReferenceException.
            ushort code = (ushort)typeof(clsLogParameter).GetProperty("errorCode_" + i).GetValue(parameter.log);
            uint time = (uint)typeof(clsLogParameter).GetProperty("errorTime_" + i).GetValue(parameter.log);
            if (code == 0) return i.ToString("D2") + ": -";
            // For example, i = 3, code 7 and time 3725 give "03: 01:02:05  Fehler 7", and 90000 s
            // shows as "1.01:00:00"; times above int.MaxValue turn negative in the cast.
            return i.ToString("D2") + ": " + new TimeSpan(0, 0, (int)time).ToString() + "  Fehler " + code;
        }

        private bool ReadValues(byte cmd, object target)
        {
            byte[] answer = Exchange(cmd, 0, 0, null);
            // The expected length is the target's own serialized size, and a mismatch leaves the
            // target unchanged.
            if (answer == null || answer.Length != ToBytes(target).Length) return false;
            FromBytes(target, answer);
            return true;
        }

        public bool ReadActualValues()
        {
            return ReadValues(CMD_ACT_VALUES, actualValues);
        }

        public bool ReadActualInternalValues()
        {
            return ReadValues(CMD_ACT_INTERNAL, actualInternalValues);
        }

        public bool StartZero()
        {
            // True only means a valid frame with the same command came back; no payload is read.
            return Exchange(CMD_ZERO, 0, 0, null) != null;
        }

        public bool TeachPDiffSt(byte point)
        {
            return Exchange(CMD_TEACH_PDIFF, point, 0, null) != null;
        }

        public bool TeachUOutSt(byte point, uint value)
        {
            // The point goes in byte 2 and the value as a 4-byte payload; TeachIOutSt builds the
            // same frame with its own command.
            return Exchange(CMD_TEACH_UOUT, point, 0, BitConverter.GetBytes(value)) != null;
        }

        public bool TeachIOutSt(byte point, uint value)
        {
            return Exchange(CMD_TEACH_IOUT, point, 0, BitConverter.GetBytes(value)) != null;
        }

        public bool SetValveStateToOff(bool off)
        {
            // off = true puts 1 in byte 2 (valve off), and false puts 0.
            return Exchange(CMD_VALVE_OFF, (byte)(off ? 1 : 0), 0, null) != null;
        }

        /// <summary>
        /// Setzt den Parameter name in der Gruppe, die ihn hat, und sendet diese Gruppe
        /// </summary>
        public bool WriteParameter(string name, string text)
        {
            for (byte group = GROUP_TEACH; group <= GROUP_LOG; group++)
            {
                // Groups are searched in the order teach, user, log, and the first with a public
                // property of exactly this name takes the value.
                PropertyInfo p = Group(group).GetType().GetProperty(name);
                if (p == null) continue;
                try
                {
                    // The text is parsed in the current culture, unlike the parameter file. A
                    // format or range error (say "300" for the byte radListValuesCnt) throws
                    // before SetValue, so the local value is kept.
                    p.SetValue(Group(group), Convert.ChangeType(text, p.PropertyType, CultureInfo.CurrentCulture));
                }
                catch (Exception)
                {
                    return false;
                }
                // The whole group is sent, not just the one value, and if sending fails the new
                // value stays in the local copy. An unknown name falls through to false without
                // any transfer.
                return WriteGroup(group, Group(group));
            }
            return false;
        }

        /// <summary>
        /// Parameterdatei: eine Zeile "gruppe.name=wert" je Parameter (Zahlen invariant);
        /// mit userOnly nur die Benutzergruppe.
        /// </summary>
        public bool WriteParameterFile(string path, bool userOnly)
        {
            List<string> lines = new List<string>();
            // An example line is user.kFactor=1.5; with userOnly, only the field named user is
            // written.
            foreach (FieldInfo f in typeof(clsParameter).GetFields())
            {
                if (userOnly && f.Name != "user") continue;
                foreach (PropertyInfo p in Properties(f.GetValue(parameter)))
                    lines.Add(f.Name + "." + p.Name + "=" + Convert.ToString(p.GetValue(f.GetValue(parameter)), CultureInfo.InvariantCulture));
            }
            // WriteAllLines replaces an existing file, and I/O errors throw, so true only means
            // the method returned.
            File.WriteAllLines(path, lines);
            return true;
        }

        public bool ReadParameterFile(string path, bool userOnly)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // Because of Split('='), a value holding '=' or a blank line gives the wrong part
                // count and is skipped, as are unknown group or property names.
                string[] nameValue = line.Split('=');
                string[] groupName = nameValue[0].Split('.');
                if (nameValue.Length != 2 || groupName.Length != 2 || (userOnly && groupName[0] != "user")) continue;
                FieldInfo f = typeof(clsParameter).GetField(groupName[0]);
                PropertyInfo p = f == null ? null : f.FieldType.GetProperty(groupName[1]);
                if (p == null) continue;
                // Values go only into the local copy; sending them needs SendConfig. A value that
                // does not convert throws out of the method after the earlier lines have been
                // applied.
                p.SetValue(f.GetValue(parameter), Convert.ChangeType(nameValue[1], p.PropertyType, CultureInfo.InvariantCulture));
            }
            return true;
        }
    }
}
