/*
 * Unit and UI tests for the device program: they check frame validation, named parameter writes,
 * parameter files, input checks on the settings form, unit conversion, production date codes and
 * the device error log. Tests that need the main form open it through the shared App helpers and
 * keep it in a field so that Dispose closes it. Frame builds valid packets, so each test changes
 * one field and shows that this change alone causes the refusal. xUnit creates a new instance for
 * each test, so no form or device state carries over between tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static P34.Tests.App;

namespace P34.Tests
{
    /// <summary>
    /// The rules the jobs rest on: frames, parameters, files, range and order checks, units.
    /// </summary>
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// Set only by tests that open the form. It stays null in the pure data-layer tests, which
        /// is why Dispose checks for null.
        /// </summary>
        fMain form;

        public void Dispose()
        {
            if (form != null) form.Close();
        }

        static byte[] Frame(byte cmd, params byte[] data)
        {
            // Layout used here: byte 0 holds the data length, byte 1 the command, the checksum
            // starts at byte 4 and data starts at byte 8. Unused bytes stay zero.
            byte[] frame = new byte[64];
            frame[0] = (byte)data.Length;
            frame[1] = cmd;
            data.CopyTo(frame, 8);
            // The checksum is computed while its own field is still zero and then written into
            // that field.
            BitConverter.GetBytes(clsDataLayer.Crc(frame)).CopyTo(frame, 4);
            return frame;
        }

        [Fact]
        public void FramesWithABadCrcLengthOrCommandAreRefused()
        {
            Assert.True(clsDataLayer.CheckFrame(Frame(0x14, 108, 0), 0x14));
            Assert.False(clsDataLayer.CheckFrame(Frame(0x14, 108, 0), 0x10));
            byte[] corrupt = Frame(0x14, 108, 0);
            // Flips one bit in the second data byte without updating the checksum, so only the
            // checksum check can reject the frame.
            corrupt[9] ^= 1;
            Assert.False(clsDataLayer.CheckFrame(corrupt, 0x14));
            byte[] tooLong = Frame(0x14);
            // 57 data bytes after the 8-byte header would need 65 bytes, more than the 64
            // available. The checksum is recomputed so that only the length check can reject the
            // frame.
            tooLong[0] = 57;
            BitConverter.GetBytes(clsDataLayer.Crc(tooLong)).CopyTo(tooLong, 4);
            Assert.False(clsDataLayer.CheckFrame(tooLong, 0x14));
        }

        [Fact]
        public void WriteParameterRefusesUnknownNamesAndUnparsableTexts()
        {
            clsDataLayer device = new clsDataLayer();
            device.Init(ConnectionType.USB);
            // The user parameter list is loaded first so that writes by name have a list to look
            // names up in.
            device.ReadParameterList(device.PAR_USER);
            Assert.False(device.WriteParameter("noSuchParameter", "1"));
            Assert.False(device.WriteParameter("filterMs", "abc"));
            // ToString() uses the current culture, so the text matches whatever decimal separator
            // the parser expects.
            Assert.True(device.WriteParameter("lvfSupp", (1.5f).ToString()));
            device.DeInit();
            // Reading the value back from the device after DeInit shows that the accepted write
            // reached the device, not just the local copy.
            Assert.Equal(1.5f, DeviceState().user.lvfSupp);
        }

        [Fact]
        public void ParameterFileWithUserOnlyLeavesTeachAndLogAlone()
        {
            clsDataLayer device = new clsDataLayer();
            device.parameter.teach.serNo = 17;
            device.parameter.user.kFactor = 2.5f;
            device.parameter.log.calibCnt = 3;
            string path = Path.GetTempFileName();
            device.WriteParameterFile(path, false);

            clsDataLayer other = new clsDataLayer();
            // Reading with true brings in only the user block: teach and log keep their default of
            // zero until the same file is read with false.
            other.ReadParameterFile(path, true);
            Assert.Equal(2.5f, other.parameter.user.kFactor);
            Assert.Equal(0u, other.parameter.teach.serNo);
            Assert.Equal(0u, other.parameter.log.calibCnt);
            other.ReadParameterFile(path, false);
            Assert.Equal(17u, other.parameter.teach.serNo);
            File.Delete(path);
        }

        [Fact]
        public void ScaleOutsideTheRangeOrLowEqualHighTurnsRedAndBlocksSending()
        {
            form = Connect();
            // A comma-decimal entry just beyond -12 turns the field red, while -12 itself is
            // accepted.
            Type(form, "tbScalL", "-12,1");
            Assert.True(Red(form, "tbScalL"));
            Type(form, "tbScalL", "-12");
            Assert.False(Red(form, "tbScalL"));
            Type(form, "tbScalL", "10");
            Assert.True(Red(form, "tbScalL"));
            // The send button's enabled state is checked only after Tick, so Tick is what
            // re-evaluates the red fields.
            Tick(form);
            Assert.False(Get<Button>(form, "bSendSettings").Enabled);
            Type(form, "tbScalL", "0");
            Tick(form);
            Assert.True(Get<Button>(form, "bSendSettings").Enabled);
        }

        [Fact]
        public void PointTableMustRiseWithARisingScale()
        {
            form = Connect();
            Check(form, "cbRad");
            Check(form, "rbRadList");
            Get<NumericUpDown>(form, "nudRadList").Value = 3;
            DataTable table = Get<DataTable>(form, "PTCList");
            List<string> errors = Get<List<string>>(form, "errorValues");
            // Row 1 is given an x of 5 and a y of 10 in the three-row table. After the check runs,
            // the table is valid and pDiffScale_1 reads 500.
            table.Rows[1][0] = 5f;
            table.Rows[1][1] = 10f;
            Call(form, "dgvRadListCheckRefresh");
            Assert.DoesNotContain("RadListValue", errors);
            Assert.Equal(500f, App.Device(form).parameter.user.pDiffScale_1);

            // Setting row 1's first column to 0 breaks the rising order and logs "RadListValue".
            // pDiffScale_1 stays 500, so a rejected table is never written to the device.
            table.Rows[1][0] = 0f;
            Call(form, "dgvRadListCheckRefresh");
            Assert.Contains("RadListValue", errors);
            Assert.Equal(500f, App.Device(form).parameter.user.pDiffScale_1);
        }

        [Fact]
        public void ShownValuesFollowTheUnitAndTheRangesDecimals()
        {
            form = Open();
            App.Device(form).parameter.teach.range = 1000;
            Get<ComboBox>(form, "cbUnitD").SelectedIndex = 6;
            Assert.Equal(0.14504f, (float)Call(form, "ScaleToUserD", 1000.0), 5);
            // Passing true rounds the result: 1.23456 comes back as 0.00018 under unit 6, and
            // 123.456 comes back as 123.5 under unit 0 with a range of 1000.
            Assert.Equal(0.00018f, (float)Call(form, "ScaleToUserD", 1.23456, true), 6);
            Get<ComboBox>(form, "cbUnitD").SelectedIndex = 0;
            Assert.Equal(123.5f, (float)Call(form, "ScaleToUserD", 123.456, true));
            Assert.Equal(123.456f, (float)Call(form, "ScaleToDeviceD", 123.456), 3);
        }

        [Fact]
        public void ProductionDateCodeTurnsItsFirstTwoDigitsIntoLetters()
        {
            form = Open();
            // Each of the first two digits becomes a letter (2→B, 3→C, 5→E), and 0→J because 507
            // is treated as 0507. The last two digits stay as they are.
            Assert.Equal("BC07", Call(form, "ConvertProdDateToString", (UInt16)2307));
            Assert.Equal("JE07", Call(form, "ConvertProdDateToString", (UInt16)507));
        }

        [Fact]
        public void RefusedFramesEnterTheErrorRingListedNewestFirst()
        {
            clsUSB usb = new clsUSB();
            usb.Init();
            byte[] badCrc = Frame(clsDataLayer.CMD_GET_VERSION);
            // Corrupts the checksum field itself. The second frame has a correct checksum but an
            // unknown command. The device answers both with CMD_ERROR.
            badCrc[4] ^= 1;
            byte[] unknown = Frame(0x77);
            byte[] answer = new byte[64];
            foreach (byte[] frame in new[] { badCrc, unknown })
            {
                byte[] tx = frame;
                Assert.True(usb.SendData(ref tx) && usb.GetData(ref answer));
                Assert.Equal(clsDataLayer.CMD_ERROR, answer[1]);
            }
            usb.DeInit();

            form = Connect(false);
            // Only the lines after the list header are kept. The ring always shows 20 entries.
            List<string> lines = Get<ListBox>(form, "lbLogErrors").Items.Cast<string>().SkipWhile(l => l != "Fehlerliste:").Skip(1).ToList();
            Assert.Equal(20, lines.Count);
            Assert.EndsWith("Fehler 2", lines[0]);
            Assert.EndsWith("Fehler 1", lines[1]);
            // The newest line's two-digit prefix is counterError modulo 20. For example, a counter
            // of 22 gives "02".
            Assert.Equal(lines[0].Substring(0, 2), ((App.Device(form).parameter.log.counterError) % 20).ToString("D2"));
        }
    }
}
