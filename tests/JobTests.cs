using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static P34.Tests.App;

namespace P34.Tests
{
    /// <summary>
    /// One test a job of JOBS.md, through the window as the program opens it, against the
    /// simulated device (range 1000 Pa, factory unit mbar).
    /// </summary>
    public class JobTests : IDisposable
    {
        fMain form;

        public void Dispose()
        {
            if (form != null) form.Close();
        }

        [Fact]
        public void J01_StartConnectsAndLoadsSettings()
        {
            form = Open();
            TabControl tabs = Get<TabControl>(form, "tcMain");
            Assert.Equal(new[] { "Einstellungen", "Messwerte", "Log" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("Einstellungen beim Verbinden laden", Text(form, "cbRefreshOnConnect"));

            Tick(form);
            Assert.Equal("Verbunden mit P34", Get<StatusStrip>(form, "statusStrip1").Items["tsslMainLeft"].Text);
            Assert.True(Get<bool>(form, "deviceDataPresent"));
            Assert.Equal("10", Text(form, "tbScalH"));
        }

        [Fact]
        public void J01_PluggingInAndOutIsFollowed()
        {
            string plug = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("P34_SIM_UNPLUGGED", plug);
            try
            {
                form = Open();
                StatusStrip status = Get<StatusStrip>(form, "statusStrip1");
                Tick(form);
                Assert.Equal("Verbindung zu P34 getrennt", status.Items["tsslMainLeft"].Text);
                Assert.False(Get<Button>(form, "bReadSettings").Enabled);

                File.Delete(plug);
                WaitForConnection(true);
                Tick(form);
                Assert.Equal("Verbunden mit P34", status.Items["tsslMainLeft"].Text);
                Assert.Equal("P34 / 1.0203 / BC121234 / V 1.08", status.Items["tsslMainRight"].Text);

                File.Create(plug).Close();
                WaitForConnection(false);
                Assert.True(Get<Microsoft.Win32.SafeHandles.SafeFileHandle>(Get<object>(Device(form), "usb"), "_hidHandle").IsClosed);
                Tick(form);
                Assert.Equal("Verbindung zu P34 getrennt", status.Items["tsslMainLeft"].Text);
                Assert.False(Get<Button>(form, "bZero").Enabled);
            }
            finally
            {
                Environment.SetEnvironmentVariable("P34_SIM_UNPLUGGED", null);
                File.Delete(plug);
            }
        }

        /// <summary>Waits for the WMI watchers to report the device, as they poll every 3 s.</summary>
        void WaitForConnection(bool connected)
        {
            for (int i = 0; i < 100 && Device(form).UsbDeviceConnected() != connected; i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(connected, Device(form).UsbDeviceConnected());
        }

        [Fact]
        public void J02_LanguageFollowsAndIsSavedForTheNextStart()
        {
            form = Connect();
            MenuStrip menu = Get<MenuStrip>(form, "msMain");
            ToolStripMenuItem english = (ToolStripMenuItem)((ToolStripMenuItem)menu.Items["tsmiLang"]).DropDownItems["tsmiLangE"];
            english.PerformClick();
            Assert.Equal("Settings", Get<TabPage>(form, "tpEinstellungen").Text);
            Assert.Equal("File", menu.Items["tsmiFile"].Text);
            Assert.Equal("Top (-12 .. 12)", Text(form, "lScalDH"));
            Assert.Equal("1.5", 1.5f.ToString());
            Assert.Equal("E", Properties.Settings.Default.Lang);
            form.Close();

            Properties.Settings.Default.Reload();
            Assert.Equal("E", Properties.Settings.Default.Lang);
            form = new fMain();
            form.Show();
            Assert.Equal("Measurements", Get<TabPage>(form, "tpIstwerte").Text);
            Assert.True(((ToolStripMenuItem)((ToolStripMenuItem)Get<MenuStrip>(form, "msMain").Items["tsmiLang"]).DropDownItems["tsmiLangE"]).Checked);
            form.Close();
            form = null;
            Properties.Settings.Default.Lang = "D";
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void J03_LoadSettingsFillsTheFormAndStatusBar()
        {
            form = Open();
            Tick(form);
            Type(form, "tbFilter", "333");
            Assert.Contains("Einstellungen erfolgreich geladen.", string.Join(" ", Answer(() => Click(form, "bReadSettings"))));
            Assert.Equal("100", Text(form, "tbFilter"));
            Assert.Equal("mbar", Get<ComboBox>(form, "cbUnitD").Text);
            Assert.Equal("P34 / 1.0203 / BC121234 / V 1.08", Get<StatusStrip>(form, "statusStrip1").Items["tsslMainRight"].Text);
        }

        [Fact]
        public void J04_SendSettingsStoresTheUserGroupAndIsBlockedByARedField()
        {
            form = Connect();
            Type(form, "tbFilter", "250");
            Assert.Contains("Einstellungen erfolgreich gesendet.", string.Join(" ", Answer(() => Click(form, "bSendSettings"))));
            Assert.Equal(250u, DeviceState().user.filterMs);

            Type(form, "tbFilter", "10");
            Tick(form);
            Assert.False(Get<Button>(form, "bSendSettings").Enabled);
        }

        [Fact]
        public void J05_FactorySettingsRefillTheForm()
        {
            form = Connect();
            Type(form, "tbFilter", "700");
            Device(form).SendConfig(Device(form).PAR_USER, false);
            Answer(() => Click(form, "bReadDefaultSettings"));
            Assert.Equal("100", Text(form, "tbFilter"));
            Assert.Equal(100u, DeviceState().user.filterMs);
        }

        [Fact]
        public void J06_UnitRescalesAndScaleIsRangeChecked()
        {
            form = Connect();
            Get<ComboBox>(form, "cbUnitD").SelectedIndex = 0;
            Assert.Equal("1000", Text(form, "tbScalH"));
            Assert.Equal((ushort)0, Device(form).parameter.user.unit);

            Type(form, "tbScalH", "1300");
            Assert.True(Red(form, "tbScalH"));
            Type(form, "tbScalH", "800");
            Assert.Equal(800f, Device(form).parameter.user.pDiffScale_19);
            Type(form, "tbScalL", "800");
            Assert.True(Red(form, "tbScalL"));
            Type(form, "tbSpanCorrection", "6");
            Assert.True(Red(form, "tbSpanCorrection"));
            Type(form, "tbSpanCorrection", "-5");
            Assert.Equal(-5f, Device(form).parameter.user.pDiffCorrection);
        }

        [Fact]
        public void J07_VoltageAndCurrentOutputsSetTheirFlags()
        {
            form = Connect();
            clsUserParameter user = Device(form).parameter.user;
            Check(form, "cbUOut", false);
            Assert.False(Get<GroupBox>(form, "gbUOut").Enabled);
            Assert.Equal(0u, user.configFlagsUser & 512u);
            Check(form, "rbUOut210");
            Check(form, "rbIOut420");
            Check(form, "rbIOutRad");
            Assert.Equal(0x200000u | 256u | 4u, user.configFlagsUser & (0x200000u | 256u | 4u));
            Check(form, "rbUOut010");
            Check(form, "rbIOut020");
            Assert.Equal(0u, user.configFlagsUser & (0x200000u | 256u));
        }

        [Fact]
        public void J08_FlowOutputKFactorPointTableAndChart()
        {
            form = Connect();
            clsUserParameter user = Device(form).parameter.user;
            var chart = Get<System.Windows.Forms.DataVisualization.Charting.Chart>(form, "cRad");
            Check(form, "cbRad");
            Assert.NotEqual(0u, user.configFlagsUser & 0x80000u);
            Type(form, "tbRadKFactor", "2");
            Assert.Equal(2f, user.kFactor);
            var points = chart.Series[0].Points;
            Assert.Equal(2 * Math.Sqrt(1000), points[points.Count - 1].Y, 2);

            Type(form, "tbRadScalD", "10");
            Type(form, "tbRadScalRad", "50");
            Assert.Equal(50 / Math.Sqrt(1000), user.kFactor, 4);

            Type(form, "tbSMU", "11");
            Assert.True(Red(form, "tbSMU"));
            Type(form, "tbSMU", "2");
            Assert.Equal(2f, user.lvfSupp);

            Check(form, "rbRadList");
            Assert.NotEqual(0u, user.configFlagsUser & 16u);
            DataGridView grid = Get<DataGridView>(form, "dgvPTCList");
            grid.Refresh();
            Get<NumericUpDown>(form, "nudRadList").Value = 3;
            grid.Refresh();
            Get<NumericUpDown>(form, "nudRadList").Value = 4;
            grid.Refresh();
            DataTable table = Get<DataTable>(form, "PTCList");
            Assert.Equal(4, table.Rows.Count);
            Assert.Equal((byte)4, user.radListValuesCnt);
            Assert.True(grid.Rows[3].Cells[0].ReadOnly);
            TypeCell(grid, 1, 0, "2");
            TypeCell(grid, 1, 1, "3");
            TypeCell(grid, 2, 0, "5");
            TypeCell(grid, 2, 1, "6");
            Assert.Equal(200f, user.pDiffScale_1);
            Assert.Equal(500f, user.pDiffScale_2);
        }

        /// <summary>
        /// Types into a cell of the grid as a user does: current cell, edit, text, end of edit.
        /// </summary>
        static void TypeCell(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
        }

        [Fact]
        public void J09_PTCompensationScalesTheSensorAndNormValues()
        {
            form = Connect();
            clsUserParameter user = Device(form).parameter.user;
            Check(form, "cbRad");
            Check(form, "cbPTComp");
            Assert.True(Get<GroupBox>(form, "gbPTComp").Enabled);
            Assert.NotEqual(0u, user.configFlagsUser & 32u);
            Check(form, "rbPTCTemp420");
            Assert.NotEqual(0u, user.configFlagsUser & 64u);
            Assert.Equal("Temperatur bei 4 mA [°C]", Text(form, "lPTCTempScalL"));
            Type(form, "tbPTCTempScalL", "0");
            Assert.Equal(-25f, user.extTemperatureScale_0);

            Check(form, "cbPTCNorm");
            Assert.NotEqual(0u, user.configFlagsUser & 0x400000u);
            Type(form, "tbPTCNormT", "20");
            Assert.Equal(293.15f, user.radNormT);
            Type(form, "tbPTCNormPAbs", "1000");
            Assert.Equal(100000f, user.radNormPAbs);
        }

        [Fact]
        public void J10_FilterAndAutomaticZeroAreRangeChecked()
        {
            form = Connect();
            clsUserParameter user = Device(form).parameter.user;
            Type(form, "tbFilter", "20");
            Assert.True(Red(form, "tbFilter"));
            Type(form, "tbFilter", "60000");
            Assert.Equal(60000u, user.filterMs);

            Check(form, "cbAutoNull");
            Assert.Equal("30", Text(form, "tbAutoNull"));
            Assert.Equal(1800000u, user.zeroMs);
            Type(form, "tbAutoNull", "3000");
            Assert.True(Red(form, "tbAutoNull"));
        }

        [Fact]
        public void J11_RelaysSetTheirFlagsAndLimits()
        {
            form = Connect();
            clsUserParameter user = Device(form).parameter.user;
            Check(form, "cbRelay1");
            Check(form, "rbRelay1DirAsc");
            Check(form, "cbRelay1FilterOn");
            Assert.Equal(0x400u | 0x1000u | 0x4000u, user.configFlagsUser & (0x400u | 0x1000u | 0x4000u));
            Type(form, "tbRelay1Value", "12,5");
            Assert.True(Red(form, "tbRelay1Value"));
            Type(form, "tbRelay1Value", "-12");
            Assert.Equal(-1200f, user.warnLevel_R1, 2);
            Type(form, "tbRelay1Hyster", "-1");
            Assert.True(Red(form, "tbRelay1Hyster"));
            Type(form, "tbRelay1SwitchOn", "30001");
            Assert.True(Red(form, "tbRelay1SwitchOn"));

            Check(form, "cbRelay2");
            Check(form, "rbRelay2DirDesc");
            Type(form, "tbRelay2SwitchOff", "1500");
            Assert.Equal(0x800u, user.configFlagsUser & (0x800u | 0x2000u));
            Assert.Equal(1500u, user.warnDelayOffMs_R2);
        }

        [Fact]
        public void J12_MeasurementsShowClearAndZero()
        {
            Environment.SetEnvironmentVariable("P34_SIM_PA", null);
            form = Connect();
            Check(form, "cbRad");
            Device(form).SendConfig(Device(form).PAR_USER, false);
            Environment.SetEnvironmentVariable("P34_SIM_PA", "400");
            Tick(form);
            Assert.Equal("4 mbar", Text(form, "lIstDFilter"));
            Assert.StartsWith("20 ", Text(form, "lIstRadFilter"));
            var values = Get<System.Collections.IList>(Get<Control>(form, "pcIstwert"), "values");
            Assert.Equal(400m / 100, values[values.Count - 1]);

            Click(form, "bIstwerteClear");
            Assert.Empty(values);

            Click(form, "bZero");
            Tick(form);
            Assert.Equal("0 mbar", Text(form, "lIstDFilter"));
            Environment.SetEnvironmentVariable("P34_SIM_PA", "0");
            Click(form, "bZero");
            Environment.SetEnvironmentVariable("P34_SIM_PA", null);
        }

        [Fact]
        public void J13_LogAddsRowsClearsAndSaves()
        {
            form = Connect();
            Get<NumericUpDown>(form, "nudLogTime").Value = 2;
            Check(form, "cbLogActive");
            ListBox log = Get<ListBox>(form, "lbLog");
            Set(form, "LogTime", 0);
            Tick(form);
            Assert.Empty(log.Items);
            Tick(form);
            Assert.Single(log.Items);
            Assert.EndsWith("\t2,5\tmbar", (string)log.Items[0]);

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Answer(() => Click(form, "bLogSave"), Get<SaveFileDialog>(form, "sfd"), path);
            Assert.Equal(log.Items.Cast<string>(), File.ReadAllLines(path));
            File.Delete(path);
            Click(form, "bLogClear");
            Assert.Empty(log.Items);
        }

        [Fact]
        public void J14_ParameterFileSuggestsANameAndReadsBackTheUserGroup()
        {
            form = Connect();
            Answer(() => Call(form, "tsmiFileSave_Click", form, EventArgs.Empty));
            Assert.Equal("P34_1.0203_BC121234", Get<SaveFileDialog>(form, "sfdMain").FileName);

            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Answer(() => Call(form, "tsmiFileSave_Click", form, EventArgs.Empty), Get<SaveFileDialog>(form, "sfdMain"), path);
            Type(form, "tbFilter", "999");
            Answer(() => Call(form, "tsmiFileOpen_Click", form, EventArgs.Empty), Get<OpenFileDialog>(form, "ofdMain"), path);
            Assert.Equal("100", Text(form, "tbFilter"));
            File.Delete(path);
        }

        [Fact]
        public void J15_ClosingReleasesTheDevice()
        {
            form = Connect();
            object usb = Get<object>(Device(form), "usb");
            form.Close();
            Assert.True(Get<Microsoft.Win32.SafeHandles.SafeFileHandle>(usb, "_hidHandle").IsClosed);
            form = null;
        }

        [Fact]
        public void J16_ServiceTabListsAndWritesParameters()
        {
            form = Connect(false);
            Assert.Equal(5, Get<TabControl>(form, "tcMain").TabPages.Count);
            Click(form, "bParRead");
            Assert.Contains("serNo: 1234", Get<ListBox>(form, "lbParList").Items.Cast<string>());
            ComboBox select = Get<ComboBox>(form, "cbParSelect");
            select.SelectedItem = "filterMs";
            Assert.Equal("100", Text(form, "tbParValue"));

            Type(form, "tbParValue", "300");
            Click(form, "bParSend");
            Assert.Equal(300u, DeviceState().user.filterMs);
            Type(form, "tbParValue", "abc");
            Click(form, "bParSend");
            Assert.Equal("Error", Text(form, "tbParValue"));

            Check(form, "cbParParUser");
            Type(form, "tbFilter", "400");
            Assert.Empty(Answer(() => Click(form, "bSendDefault")));
            Assert.Empty(Answer(() => Click(form, "bSave")));
            Device(form).ReadDefaultUserParameter();
            Assert.Equal(400u, DeviceState().user.filterMs);
            Type(form, "tbFilter", "100");
            Answer(() => Click(form, "bSendDefault"));

            CheckedListBox flags = Get<CheckedListBox>(form, "clbUserFlags");
            flags.SetItemChecked(10, !flags.GetItemChecked(10));
            Call(form, "clbUserFlags_SelectedValueChanged", flags, EventArgs.Empty);
            Assert.Equal(flags.GetItemChecked(10), (Device(form).parameter.user.configFlagsUser & 0x400u) != 0);
        }

        [Fact]
        public void J17_ServiceTabTeachesAndShowsInternalValues()
        {
            form = Connect(false);
            Get<ComboBox>(form, "cobTeachPDiff").SelectedIndex = 2;
            Click(form, "bTeachPDiff");
            Get<ComboBox>(form, "cobTeachUOut").SelectedIndex = 1;
            Get<NumericUpDown>(form, "numericUpDown1").Value = 1234;
            Click(form, "bTeachUOut");
            Check(form, "cbValveOffCmd");
            Tick(form);
            Assert.Contains("uOutTeachValue: 1234", Get<ListBox>(form, "lbActInternalValues").Items.Cast<string>());
            Assert.True(Get<CheckedListBox>(form, "clbStatus").GetItemChecked(0));
            Click(form, "bParRead");
            Assert.True(Get<CheckedListBox>(form, "clbTeachFlagsP").GetItemChecked(2));
            Assert.True(Get<CheckedListBox>(form, "clbTeachFlagsOther").GetItemChecked(1));
            Check(form, "cbValveOffCmd", false);
        }
    }
}
