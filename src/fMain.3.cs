/*
 * Moves data between the Device object and the form's controls. getDeviceData reads the parameter
 * groups from Device and fills the parameter list, the flag boxes and the log list. refreshAll
 * then copies the user parameters into the settings controls, applies Language texts to every
 * control and reruns the relay field checks. timer1_Tick polls the USB connection and reacts to
 * connects and disconnects through connectionActive. While connected, it reads and shows live
 * values and writes timed log lines. SetCulture switches the thread culture and retranslates the
 * form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;

namespace P34
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Calls Device.DeInit whenever the form starts closing.
        /// </summary>
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Device.DeInit();
        }

        // --------------- Device Send Parameter ----------------
        private void button1_Click(object sender, EventArgs e)
        {
            // The mask ORs one flag for each ticked checkbox, so only the checked parameter groups
            // are sent. With none ticked, the mask is 0 and is still passed on. Any false return
            // shows only a generic error box.
            UInt32 parameterMask = (UInt32)((cbParParTeach.Checked ? Device.PAR_TEACH : 0) | (cbParParUser.Checked ? Device.PAR_USER : 0) | (cbParParLog.Checked ? Device.PAR_LOG : 0));
            if (!Device.SendConfig(parameterMask, true))
                MessageBox.Show("Error");
        }

        /// <summary>
        /// Re-reads every group and refills the lists. Unlike the connection path in timer1_Tick,
        /// it does not call refreshAll, so the settings controls keep their current values.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            getDeviceData();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Builds the same mask as button1_Click, but SendConfig gets false as its second
            // argument.
            UInt32 parameterMask = (UInt32)((cbParParTeach.Checked ? Device.PAR_TEACH : 0) | (cbParParUser.Checked ? Device.PAR_USER : 0) | (cbParParLog.Checked ? Device.PAR_LOG : 0));
            if (!Device.SendConfig(parameterMask, false))
                MessageBox.Show("Error");
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // The save mask can also include PAR_USER_DEFAULT through cbParParUserDefault, which
            // both send buttons leave out.
            UInt32 parameterMask = (UInt32)((cbParParTeach.Checked ? Device.PAR_TEACH : 0) | (cbParParUserDefault.Checked ? Device.PAR_USER_DEFAULT : 0) | (cbParParUser.Checked ? Device.PAR_USER : 0) | (cbParParLog.Checked ? Device.PAR_LOG : 0));
            if (!Device.SaveParameter(parameterMask))
                MessageBox.Show("Error");
        }


        /// <summary>
        /// Language.CurrentLang is set first so that the RefreshObjects call at the end looks texts
        /// up in the new language.
        /// </summary>
        private void SetCulture(LangType L)
        {
            Language.CurrentLang = L;

            CultureInfo CI;

            // Any LangType without its own case falls back to en-GB, the same as E.
            switch (L)
            {
                case LangType.D:
                    CI = new CultureInfo("de-DE");
                    break;
                case LangType.E:
                    CI = new CultureInfo("en-GB");
                    break;
                case LangType.F:
                    CI = new CultureInfo("fr-FR");
                    break;
                case LangType.I:
                    CI = new CultureInfo("it-IT");
                    break;
                default:
                    CI = new CultureInfo("en-GB");
                    break;
            }
            // Both cultures change, so later ToString calls on this thread use the new culture's
            // decimal separator. This is why getDeviceData replaces ',' with '.'.
            System.Threading.Thread.CurrentThread.CurrentCulture = CI;
            System.Threading.Thread.CurrentThread.CurrentUICulture = CI;

            RefreshObjects(this);
        }

        /// <summary>
        /// Pads the value to at least four digits and replaces the first two digits with letters: 0
        /// becomes 'J' and 1 to 9 become 'A' to 'I', while the rest stays. For example, 512 becomes
        /// "0512" and then "JE12", and 1234 becomes "AB34". A five-digit value such as 12345 keeps
        /// all five characters: "AB345".
        /// </summary>
        private String ConvertProdDateToString(UInt16 ProdDate)
        {
            StringBuilder SB = new StringBuilder(ProdDate.ToString("D4"));
            char[] digitLetters = new char[] { 'J', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I' };
            // Each char is turned back into its digit value to index digitLetters; only positions
            // 0 and 1 change.
            SB[0] = digitLetters[Convert.ToInt32(SB[0].ToString())];
            SB[1] = digitLetters[Convert.ToInt32(SB[1].ToString())];
            return SB.ToString();
        }

        private void getDeviceData()
        {
            // deviceDataPresent records whether reading all three groups succeeded. Only the
            // status bar text depends on it; the list, flag and log refresh below runs either way
            // with whatever Device.parameter holds.
            deviceDataPresent = Device.ReadParameterList(Device.PAR_TEACH | Device.PAR_USER | Device.PAR_LOG);
            if (deviceDataPresent )
            {
                Language.RangeD = Device.parameter.teach.range;
                // imageVersion is filled through ref, and the status text is set only if
                // GetSwVersion returns true.
                int imageVersion = 0;
                // varNo is shown divided by 10000 with four decimals, and the image version
                // divided by 100 with two. The comma replacement keeps a point in every culture
                // SetCulture sets. For example, varNo 12345 gives "1.2345" and imageVersion 123
                // gives "V 1.23".
                if (Device.GetSwVersion(ref imageVersion))
                    tsslMainRight.Text = "P34 / " + (Convert.ToDouble(Device.parameter.teach.varNo) / 10000).ToString("F4").Replace(',', '.') + " / " +
                        ConvertProdDateToString(Device.parameter.teach.dateCode) + Device.parameter.teach.serNo.ToString("D4") + " / V " + (Convert.ToDouble(imageVersion) / 100).ToString("F2").Replace(',', '.');
            }

            RefreshParameterList();

            // Each flags word is mapped onto its own checked list box by SetChkLstBox.
            SetChkLstBox(ref clbTeachFlags, Device.parameter.teach.configFlags);
            SetChkLstBox(ref clbUserFlags, Device.parameter.user.configFlagsUser);
            SetChkLstBox(ref clbTeachFlagsP, Device.parameter.teach.teachFlagsP);
            SetChkLstBox(ref clbTeachFlagsOther, Device.parameter.teach.teachFlagsOther);

            // trennLinie is the separator line added between the log entries below.
            String trennLinie = "------------------------------------------------------------------------------------------------";

            lbLogErrors.Items.Clear();
            lbLogErrors.Items.Add(@"Log Speicherzyklen / Anzahl Unterspannungen: " + Device.parameter.log.counter);
            lbLogErrors.Items.Add(trennLinie);

            // operatingTimeSec is taken as seconds; for example, 90061 shows as "1.01:01:01"
            // (days.hours:minutes:seconds).
            TimeSpan da = new TimeSpan(0, 0, Convert.ToInt32(Device.parameter.log.operatingTimeSec));
            lbLogErrors.Items.Add(@"Laufzeit: " + da.ToString());
            lbLogErrors.Items.Add(trennLinie);

            lbLogErrors.Items.Add(@"Kalibrierungen Differenzdruck: " + Device.parameter.log.calibCnt);
            lbLogErrors.Items.Add(trennLinie);
            lbLogErrors.Items.Add(@"Zähler Unterdruck Differenzdruck: " + Device.parameter.log.pMinCnt);
            lbLogErrors.Items.Add(trennLinie);
            lbLogErrors.Items.Add(@"Zähler Überdruck Differenzdruck: " + Device.parameter.log.pMaxCnt);
            lbLogErrors.Items.Add(trennLinie);
            lbLogErrors.Items.Add(@"Zähler Fehler Stromausgang: " + Device.parameter.log.iOutErrorCnt);
            lbLogErrors.Items.Add(trennLinie);
            lbLogErrors.Items.Add(@"Zähler Fehler Spannungsausgang: " + Device.parameter.log.uOutErrorCnt);
            lbLogErrors.Items.Add(trennLinie);
            lbLogErrors.Items.Add("Fehlerliste:");

            // Treats the error log as 20 slots with counterError as the starting slot. The loop
            // walks backwards and wraps below 0 to 19, so for counterError 3 the slots listed are
            // 3, 2, 1, 0, 19, 18 … 4.
            int errorIdx = Convert.ToInt32(Device.parameter.log.counterError);
            for (int errCount = 0; errCount < 20; errCount++)
            {
                lbLogErrors.Items.Add(Device.GetLogListError(errorIdx));
                errorIdx--;
                if (errorIdx < 0)
                    errorIdx += 20;
            }
        }

        /// <summary>
        /// autoUpdate is true only around the three calls below. Order matters: RefreshDataFields
        /// writes values and calls Language.Edit for several control names. RefreshObjects then
        /// copies those edited texts onto the controls, and CheckDataFields runs last on the filled
        /// fields.
        /// </summary>
        private void refreshAll()
        {
            autoUpdate = true;
            RefreshDataFields();
            RefreshObjects(this);
            CheckDataFields();
            autoUpdate = false;
        }

        /// <summary>
        /// Invokes the four relay TextChanged handlers directly with a null EventArgs, so their
        /// checks run on the values RefreshDataFields has just written.
        /// </summary>
        private void CheckDataFields()
        {
            tbRelay1Value_TextChanged(this, null);
            tbRelay1Hyster_TextChanged(this, null);
            tbRelay2Value_TextChanged(this, null);
            tbRelay2Hyster_TextChanged(this, null);
        }

        /// <summary>
        /// Copies Device.parameter.user, and a few teach flags, into the settings controls. Most
        /// checkboxes and radio pairs reflect one bit of configFlagsUser. Where a label depends on
        /// a choice, Language.Edit replaces its entry so that RefreshObjects applies it afterwards.
        /// </summary>
        private void RefreshDataFields()
        {
            // ---- Settings -> Ue/Ia --------
            cbUnitD.SelectedIndex = Device.parameter.user.unit;
            Language.UnitD = Device.parameter.user.unit;
            // Only scale points 0 and 19 fill the low and high boxes; RefreshPTCList shows the
            // whole list.
            CheckUpdateTextBox(ref tbScalL, ScaleToUserD(Device.parameter.user.pDiffScale_0));
            CheckUpdateTextBox(ref tbScalH, ScaleToUserD(Device.parameter.user.pDiffScale_19));
            tbSpanCorrection.Text = Device.parameter.user.pDiffCorrection.ToString();

            cbUOut.Checked = !((Device.parameter.user.configFlagsUser & 512u) == 0);
            // For these radio pairs, a cleared bit selects the first button and a set bit the
            // second. Checking one button is enough, because WinForms unchecks its partner in the
            // same container.
            if ((Device.parameter.user.configFlagsUser & 8u) == 0)
                rbUOutD.Checked = true;
            else
                rbUOutRad.Checked = true;
            if ((Device.parameter.user.configFlagsUser & 2097152u) == 0)
                rbUOut010.Checked = true;
            else
                rbUOut210.Checked = true;

            cbIOut.Checked = !((Device.parameter.user.configFlagsUser & 128u) == 0);
            // With bit 4 clear, bit 1048576 chooses between rbIOutD and rbIOutPTCTempSensor. With
            // bit 4 set, rbIOutRad is selected whatever bit 1048576 holds.
            if ((Device.parameter.user.configFlagsUser & 4u) == 0)
            {
                if ((Device.parameter.user.configFlagsUser & 1048576u) == 0)
                    rbIOutD.Checked = true;
                else
                    rbIOutPTCTempSensor.Checked = true;
            }
            else
                rbIOutRad.Checked = true;
            if ((Device.parameter.user.configFlagsUser & 256u) == 0)
                rbIOut020.Checked = true;
            else
                rbIOut420.Checked = true;

            // ---- Einstellungen -> PT -------
            cbRad.Checked = !((Device.parameter.user.configFlagsUser & 524288u) == 0);
            // Panel2 of scIstwerte is shown only while cbRad is checked.
            scIstwerte.Panel2Collapsed = !cbRad.Checked;

            // Bits 4096, 8192 and 16384 of unitRad pick the quantity group, and the low 12 bits
            // (mask 4095) pick the unit inside it. Language.UnitRad is offset by the lengths of
            // the preceding name lists so that it indexes all groups as one sequence. For example,
            // if namesUnitVS had 4 entries, mass-flow unit 2 would give UnitRad 6. If several bits
            // are set, the last matching block wins. If none is set, DataSource, UnitRad and
            // NameRad keep their earlier values.
            if ((Device.parameter.user.unitRad & 4096) != 0)
            {
                rbRadVS.Checked = true;
                Language.UnitRad = (Device.parameter.user.unitRad & 4095);
                cbUnitRad.DataSource = Language.namesUnitVS;
                Language.Edit("NameRad", Language.GetTextArray("Volumenstrom"));
            }
            if ((Device.parameter.user.unitRad & 8192) != 0)
            {
                rbRadMF.Checked = true;
                Language.UnitRad = (Device.parameter.user.unitRad & 4095) + Language.namesUnitVS.Length;
                cbUnitRad.DataSource = Language.namesUnitMF;
                Language.Edit("NameRad", Language.GetTextArray("Massenstrom"));
            }
            if ((Device.parameter.user.unitRad & 16384) != 0)
            {
                rbRadSG.Checked = true;
                Language.UnitRad = (Device.parameter.user.unitRad & 4095) + Language.namesUnitVS.Length + Language.namesUnitMF.Length;
                cbUnitRad.DataSource = Language.namesUnitSG;
                Language.Edit("NameRad", Language.GetTextArray("Strömungssgeschwindigkeit"));
            }

            // Set after DataSource so that the index refers to the list just bound.
            cbUnitRad.SelectedIndex = (Device.parameter.user.unitRad & 4095);
            // NameRad was set in one of the blocks above, so this copies the current quantity name
            // into lIstwerteRadName.
            Language.Edit("lIstwerteRadName", Language.GetTextArray("NameRad"));
            // "RadScal" ends in "<--> " so that the chosen quantity follows it in lRadScal.
            string[] radScal = new string[Language.GetTextArray("RadScal").Length];
            // Builds one entry per language index by pairing RadScal[k] with NameRad[k], so
            // NameRad needs at least as many entries as RadScal.
            for (int k = 0; k < radScal.Length; k++) radScal[k] = Language.GetTextArray("RadScal")[k] + Language.GetTextArray("NameRad")[k];
            Language.Edit("lRadScal", radScal);
            if ((Device.parameter.user.configFlagsUser & 16u) == 0)
                rbRadKFactor.Checked = true;
            else
                rbRadList.Checked = true;

            CheckUpdateTextBox(ref tbRadKFactor, Device.parameter.user.kFactor);
            // NumericUpDown throws if the value lies outside its Minimum..Maximum range, so
            // radListValuesCnt must fit the control's limits.
            nudRadList.Value = Device.parameter.user.radListValuesCnt;

            // The axis titles use the EinheitDruck and EinheitRad texts as Language holds them at
            // this point.
            cRad.ChartAreas[0].AxisX.Title = Language.GetText("EinheitDruck");
            cRad.ChartAreas[0].AxisY.Title = Language.GetText("EinheitRad");

            tbSMU.Text = Device.parameter.user.lvfSupp.ToString();

            // cbPTComp is enabled only when teach bit 1 is set and the volume-flow group (unitRad
            // bit 4096) is active. Its checked state follows bit 32 either way.
            if (((Device.parameter.teach.configFlags & 1u) != 0) && ((Device.parameter.user.unitRad & 4096) != 0))
                cbPTComp.Enabled = true;   // Compensation
            else
                cbPTComp.Enabled = false;   // Compensation
            cbPTComp.Checked = !((Device.parameter.user.configFlagsUser & 32u) == 0);
            // Bit 64 picks the 0–20 or the 4–20 scale. For 4–20, the low box shows the value at
            // point 4 of a 0–20 scale, one fifth of the way from scale_0 to scale_20. For example,
            // scale_0 -50 and scale_20 150 give -50 + 200/5 = -10. The high box always shows
            // scale_20.
            if ((Device.parameter.user.configFlagsUser & 64u) == 0)
            {
                rbPTCTemp020.Checked = true;
                Language.Edit("lPTCTempScalL", Language.GetTextArray("lPTCTempScalL0"));
                CheckUpdateTextBox(ref tbPTCTempScalL, Device.parameter.user.extTemperatureScale_0);
            }
            else
            {
                rbPTCTemp420.Checked = true;
                Language.Edit("lPTCTempScalL", Language.GetTextArray("lPTCTempScalL4"));
                CheckUpdateTextBox(ref tbPTCTempScalL, (Device.parameter.user.extTemperatureScale_20 - Device.parameter.user.extTemperatureScale_0) / 5.0f + Device.parameter.user.extTemperatureScale_0);
            }
            CheckUpdateTextBox(ref tbPTCTempScalH, Device.parameter.user.extTemperatureScale_20);
            // NormRad holds when bit 32 is set and mass flow (unitRad 8192) is not selected.
            // NormRadOut holds when bits 32 and 4194304 are both set.
            Language.NormRad = ((Device.parameter.user.configFlagsUser & 32u) != 0) && ((Device.parameter.user.unitRad & 8192) == 0);
            cbPTCNorm.Checked = !((Device.parameter.user.configFlagsUser & 4194304u) == 0);
            Language.NormRadOut = ((Device.parameter.user.configFlagsUser & 32u) != 0) && ((Device.parameter.user.configFlagsUser & 4194304u) != 0);
            // radNormT is shown minus CKFaktor, and radNormPAbs is divided by 100; for example,
            // 101325 shows as 1013.25.
            var T = Device.parameter.user.radNormT - CKFaktor;
            tbPTCNormT.Text = T.ToString();
            float P0 = Device.parameter.user.radNormPAbs / 100f;
            tbPTCNormPAbs.Text = P0.ToString();

            CheckUpdateTextBox(ref tbFilter, (float)(Device.parameter.user.filterMs));

            // zeroMs 0 unchecks cbAutoNull and disables tbAutoNull; any other value is shown in
            // minutes. Convert.ToInt32 rounds halves to even, so 90000 ms (1.5) gives 2 and 150000
            // ms (2.5) also gives 2.
            cbAutoNull.Checked = !(Device.parameter.user.zeroMs == 0);
            CheckUpdateTextBox(ref tbAutoNull, Convert.ToInt32(Device.parameter.user.zeroMs / 60000.0));
            tbAutoNull.Enabled = cbAutoNull.Checked;

            // ---- Einstellungen -> Relais ---
            if ((Device.parameter.teach.configFlags & 2u) == 0)
                Language.Edit("cbRelay1", Language.GetTextArray("Relay1_L"));
            else
                Language.Edit("cbRelay1", Language.GetTextArray("Relay1_R"));
            // The relay label text was chosen just above by teach bit 2. The checkbox, and with it
            // whether gbRelay1 is enabled, follows user bit 1024.
            cbRelay1.Checked = !((Device.parameter.user.configFlagsUser & 1024u) == 0);
            gbRelay1.Enabled = cbRelay1.Checked;
            if ((Device.parameter.user.configFlagsUser & 65536u) == 0)
                rbRelay1UnitD.Checked = true;
            else
                rbRelay1UnitRad.Checked = true;
            // In the rad unit, level and hysteresis are shown raw; otherwise they pass through
            // ScaleToUserD. The delays are always shown as stored.
            Language.Relay1UnitIsRad = rbRelay1UnitRad.Checked;
            if (Language.Relay1UnitIsRad)
            {
                tbRelay1Value.Text = Device.parameter.user.warnLevel_R1.ToString();
                tbRelay1Hyster.Text = Device.parameter.user.warnHyst_R1.ToString();
            }
            else
            {
                tbRelay1Value.Text = ScaleToUserD(Device.parameter.user.warnLevel_R1).ToString();
                tbRelay1Hyster.Text = ScaleToUserD(Device.parameter.user.warnHyst_R1).ToString();
            }
            tbRelay1SwitchOn.Text = Device.parameter.user.warnDelayOnMs_R1.ToString();
            tbRelay1SwitchOff.Text = Device.parameter.user.warnDelayOffMs_R1.ToString();
            if ((Device.parameter.user.configFlagsUser & 4096u) == 0)
                rbRelay1DirDesc.Checked = true;
            else
                rbRelay1DirAsc.Checked = true;
            cbRelay1FilterOn.Checked = !((Device.parameter.user.configFlagsUser & 16384u) == 0);


            // Relay 2 mirrors relay 1, using teach bit 4 and user bits 2048, 131072, 8192 and
            // 32768.
            if ((Device.parameter.teach.configFlags & 4u) == 0)
                Language.Edit("cbRelay2", Language.GetTextArray("Relay2_L"));
            else
                Language.Edit("cbRelay2", Language.GetTextArray("Relay2_R"));
            cbRelay2.Checked = !((Device.parameter.user.configFlagsUser & 2048u) == 0);
            gbRelay2.Enabled = cbRelay2.Checked;
            if ((Device.parameter.user.configFlagsUser & 131072u) == 0)
                rbRelay2UnitD.Checked = true;
            else
                rbRelay2UnitRad.Checked = true;
            Language.Relay2UnitIsRad = rbRelay2UnitRad.Checked;
            if (Language.Relay2UnitIsRad)
            {
                tbRelay2Value.Text = Device.parameter.user.warnLevel_R2.ToString();
                tbRelay2Hyster.Text = Device.parameter.user.warnHyst_R2.ToString();
            }
            else
            {
                tbRelay2Value.Text = ScaleToUserD(Device.parameter.user.warnLevel_R2).ToString();
                tbRelay2Hyster.Text = ScaleToUserD(Device.parameter.user.warnHyst_R2).ToString();
            }
            tbRelay2SwitchOn.Text = Device.parameter.user.warnDelayOnMs_R2.ToString();
            tbRelay2SwitchOff.Text = Device.parameter.user.warnDelayOffMs_R2.ToString();
            if ((Device.parameter.user.configFlagsUser & 8192u) == 0)
                rbRelay2DirDesc.Checked = true;
            else
                rbRelay2DirAsc.Checked = true;
            cbRelay2FilterOn.Checked = !((Device.parameter.user.configFlagsUser & 32768u) == 0);


            // Runs last, after NameRad has been set above, because RefreshPTCList names its second
            // column from it.
            RefreshPTCList();
            dgvRadListCheckRefresh();
        }

        /// <summary>
        /// Rebuilds PTCList, the table behind dgvPTCList, from the 20 stored pressure points and
        /// the 20 stored flow points.
        /// </summary>
        private void RefreshPTCList()
        {
            float[] pScal = new float[]{
			Device.parameter.user.pDiffScale_0,
			Device.parameter.user.pDiffScale_1,
			Device.parameter.user.pDiffScale_2,
			Device.parameter.user.pDiffScale_3,
			Device.parameter.user.pDiffScale_4,
			Device.parameter.user.pDiffScale_5,
			Device.parameter.user.pDiffScale_6,
			Device.parameter.user.pDiffScale_7,
			Device.parameter.user.pDiffScale_8,
			Device.parameter.user.pDiffScale_9,
			Device.parameter.user.pDiffScale_10,
			Device.parameter.user.pDiffScale_11,
			Device.parameter.user.pDiffScale_12,
			Device.parameter.user.pDiffScale_13,
			Device.parameter.user.pDiffScale_14,
			Device.parameter.user.pDiffScale_15,
			Device.parameter.user.pDiffScale_16,
			Device.parameter.user.pDiffScale_17,
			Device.parameter.user.pDiffScale_18,
			Device.parameter.user.pDiffScale_19 };
            float[] pRad = new float[]{
			Device.parameter.user.radScale_0,
			Device.parameter.user.radScale_1,
			Device.parameter.user.radScale_2,
			Device.parameter.user.radScale_3,
			Device.parameter.user.radScale_4,
			Device.parameter.user.radScale_5,
			Device.parameter.user.radScale_6,
			Device.parameter.user.radScale_7,
			Device.parameter.user.radScale_8,
			Device.parameter.user.radScale_9,
			Device.parameter.user.radScale_10,
			Device.parameter.user.radScale_11,
			Device.parameter.user.radScale_12,
			Device.parameter.user.radScale_13,
			Device.parameter.user.radScale_14,
			Device.parameter.user.radScale_15,
			Device.parameter.user.radScale_16,
			Device.parameter.user.radScale_17,
			Device.parameter.user.radScale_18,
			Device.parameter.user.radScale_19 };

            int i;

            i = 0;
            // Mono's DataGridView makes no columns for columns added to a bound table: bind anew.
            dgvPTCList.DataSource = null;
            PTCList.Clear();
            PTCList.Columns.Clear();
            // The column names come from Language, so they follow the current language.
            // RefreshObjects may rename them later through dgvPTCList_0, _1 entries.
            PTCList.Columns.Add(Language.GetText("Druck"), typeof(float));
            PTCList.Columns.Add(Language.GetText("NameRad") + Language.GetText("EinheitRad"), typeof(float));
            dgvPTCList.DataSource = PTCList;
            // The first radListValuesCnt-1 pairs come from index 0 upward, and the pair at index
            // 19 is always added as the last row. With a count of 5, the rows use indices 0, 1, 2,
            // 3 and 19; with 1 or less, only index 19 appears. The table therefore always has a
            // row for the Rows[0] access below.
            while (i < Device.parameter.user.radListValuesCnt - 1)
            {
                PTCList.Rows.Add(ScaleToUserD(pScal[i]), ScaleToUserRad(pRad[i]));
                i++;
            }
            PTCList.Rows.Add(ScaleToUserD(pScal[pScal.Length - 1]), ScaleToUserRad(pRad[pScal.Length - 1]));
            // Sorting is switched off so that the rows stay in point order.
            dgvPTCList.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvPTCList.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvPTCList.Rows[0].Cells[0].Selected = false;

        }
        // ---------- refresh Objects in form ---------- 
        private void RefreshObjects(Control cont)
        {
            int index = 0;
            int offset = 0;
            string text = "";
            // SuspendLayout is called on the form at every recursion level; the calls nest, and
            // each is matched by the ResumeLayout at the end.
            this.SuspendLayout();
            foreach (Control c in cont.Controls)
            {
                if (c is GroupBox)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((GroupBox)c).Text = text;
                    RefreshObjects(c);

                }
                else if (c is TabControl)
                {
                    RefreshObjects(c);
                }
                else if (c is TabPage)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((TabPage)c).Text = text;
                    RefreshObjects(c);

                }
                else if (c is Panel)
                {
                    RefreshObjects(c);
                }
                else if (c is StatusStrip)
                {
                    foreach (ToolStripStatusLabel tssline in ((StatusStrip)c).Items)
                    {
                        text = Language.GetText(tssline.Name);
                        if (text != "") tssline.Text = text;
                    }

                }
                else if (c is CheckBox)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((CheckBox)c).Text = text;

                }
                else if (c is RadioButton)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((RadioButton)c).Text = text;

                }
                else if (c is TextBox)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((TextBox)c).Text = text;
                }
                else if (c is Label)
                {
                    text = Language.GetText(c.Name);
                    if (text != "")
                    {
                        ((Label)c).Text = text;
                    }
                }
                else if (c is ComboBox)
                {
                    // Items come from the keys Name_0, Name_1 … up to the first empty text. The
                    // previous selected index is restored after refilling, or 0 when the box was
                    // empty.
                    offset = 0;
                    text = Language.GetText(c.Name + "_" + offset.ToString());
                    if (text != "")
                    {
                        if (((ComboBox)c).Items.Count == 0) index = 0;
                        else index = ((ComboBox)c).SelectedIndex;
                        ((ComboBox)c).Items.Clear();
                        while (text != "")
                        {
                            ((ComboBox)c).Items.Add(text);
                            offset++;
                            text = Language.GetText(c.Name + "_" + offset.ToString());
                        }
                        ((ComboBox)c).SelectedIndex = index;
                    }

                }
                else if (c is Button)
                {
                    text = Language.GetText(c.Name);
                    if (text != "") ((Button)c).Text = text;

                }
                else if (c is MenuStrip)
                {
                    // Top-level menu items are translated here, and their drop-downs by
                    // RefreshTSMI.
                    foreach (ToolStripMenuItem TSMItem in ((MenuStrip)c).Items)
                    {
                        text = Language.GetText(TSMItem.Name);
                        if (text != "") TSMItem.Text = text;
                        RefreshTSMI(TSMItem);
                    }


                }
                else if (c is SplitContainer)
                {
                    // Only the children of the split panels are walked; the panels themselves get
                    // no text.
                    foreach (Control c1 in c.Controls)
                    {
                        RefreshObjects(c1);

                    }
                }
                else if (c is DataGridView)
                {
                    // Renames the bound DataTable's columns from Name_0, Name_1 … while texts
                    // exist. A grid without a DataSource is skipped, and a bound source must be a
                    // DataTable.
                    offset = 0;
                    text = Language.GetText(c.Name + "_" + offset.ToString());
                    if (text != "")
                    {
                        while (text != "")
                        {
                            if (((DataGridView)c).DataSource == null) break;
                            ((DataTable)((DataGridView)c).DataSource).Columns[offset].ColumnName = Language.GetText(c.Name + "_" + offset.ToString());
                            offset++;
                            text = Language.GetText(c.Name + "_" + offset.ToString());
                        }
                    }
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Recurses through the drop-down items, translating each one by its Name.
        /// </summary>
        private void RefreshTSMI(ToolStripMenuItem TSMI)
        {
            string text = "";
            if (TSMI.DropDownItems.Count > 0)
            {
                foreach (ToolStripMenuItem TSMI2 in TSMI.DropDownItems)
                {
                    text = Language.GetText(TSMI2.Name);
                    if (text != "") TSMI2.Text = text;
                    RefreshTSMI(TSMI2);
                }
            }

        }

        /// <summary>
        /// For every public field of Device.parameter, lists its public properties with current
        /// values under a header naming the field. The same property names fill cbParSelect, and
        /// cbParSelect_SelectedIndexChanged looks them up again by name.
        /// </summary>
        private void RefreshParameterList()
        {
            lbParList.Items.Clear();
            cbParSelect.Items.Clear();

            Type t = Device.parameter.GetType();
            FieldInfo[] pi = t.GetFields();
            foreach (FieldInfo pi1 in pi)
            {
                lbParList.Items.Add("---------------------------");
                lbParList.Items.Add(pi1.Name);
                lbParList.Items.Add("---------------------------");
                Type t2 = pi1.GetValue(Device.parameter).GetType();
                PropertyInfo[] pi2 = t2.GetProperties();
                foreach (PropertyInfo pi22 in pi2)
                {
                    lbParList.Items.Add(pi22.Name + ": " + pi22.GetValue(pi1.GetValue(Device.parameter)).ToString());
                    cbParSelect.Items.Add(pi22.Name);
                }
            }
        }

        /// <summary>
        /// Lists every public property of actualValues and actualInternalValues as "name: value",
        /// clearing both lists on each call. timer1_Tick calls this on every tick while connected.
        /// </summary>
        private void RefreshActValuesList()
        {
            lbActValues.Items.Clear();

            Type t = Device.actualValues.GetType();
            PropertyInfo[] pi = t.GetProperties();
            foreach (PropertyInfo pi1 in pi)
            {
                lbActValues.Items.Add(pi1.Name + ": " + pi1.GetValue(Device.actualValues).ToString());
            }

            lbActInternalValues.Items.Clear();

            Type t2 = Device.actualInternalValues.GetType();
            PropertyInfo[] pi2 = t2.GetProperties();
            foreach (PropertyInfo pi22 in pi2)
            {
                lbActInternalValues.Items.Add(pi22.Name + ": " + pi22.GetValue(Device.actualInternalValues).ToString());
            }

            SetChkLstBox(ref clbStatus, Device.actualValues.status);
        }

        /// <summary>
        /// The timer is stopped while the tick runs and restarted at the end. The next interval
        /// therefore counts from the end of this tick, and ticks cannot pile up behind slow device
        /// reads.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Boolean connectionStatus;
            connectionStatus = Device.UsbDeviceConnected();
            // Compares with connectionActive from the previous tick. A new connection reloads data
            // only when cbRefreshOnConnect is ticked. A lost connection clears deviceDataPresent
            // and the ranges to NaN before refreshing. connectionActive is updated after both
            // checks, so each change is handled once.
            if (connectionActive == false && connectionStatus == true && cbRefreshOnConnect.Checked == true)
            {
                getDeviceData();
                refreshAll();
            }
            if (connectionActive == true && connectionStatus == false)
            {
                deviceDataPresent = false;
                Language.RangeD = Single.NaN;
                Language.RangeRadMin = Single.NaN;
                Language.RangeRadMax = Single.NaN;
                refreshAll();
            }
            connectionActive = connectionStatus;

            bZero.Enabled = connectionStatus;
            bReadSettings.Enabled = connectionStatus;
            bReadDefaultSettings.Enabled = connectionStatus;
            // Sending is allowed only while connected and while errorValues is empty.
            bSendSettings.Enabled = (connectionStatus == true) && (errorValues.Count == 0);

            if (connectionActive)
            {

                // The displays below use the values just read. Flow is shown only with bit 524288
                // set, and absolute pressure and temperature only when bit 32 is set as well.
                Device.ReadActualValues();

                pcIstwert.SetUnit(cbUnitD.Text);
                pcIstwert.AddValue(Convert.ToDecimal(ScaleToUserD(Device.actualValues.pressureDiffFilter_pa,true)));
                lIstDFilter.Text = (ScaleToUserD(Device.actualValues.pressureDiffFilter_pa,true)).ToString() + " " + cbUnitD.Text; 

                if ((Device.parameter.user.configFlagsUser & 524288u) == 524288u)
                {
                    pcIstwertRad.SetUnit(cbUnitRad.Text);
                    pcIstwertRad.AddValue(Convert.ToDecimal(ScaleToUserRad(Device.actualValues.pressureDiffFilter_rad,true)));
                    lIstRadFilter.Text = (ScaleToUserRad(Device.actualValues.pressureDiffFilter_rad, true)).ToString() + " " + rbUOutRad.Text;
                    if ((Device.parameter.user.configFlagsUser & 32u) == 32u)
                    {
                        lIstPAbsFilter.Text = Convert.ToInt32(Device.actualValues.pressureAbsFilter_pa / 100f).ToString() + " hPa";
                        lIstTempExt.Text = Math.Round(Device.actualValues.temperatureExt_C, 1).ToString() + " °C";
                    }
                }

                // Internal values are read after the display update, then both value lists are
                // refreshed.
                Device.ReadActualInternalValues();

                RefreshActValuesList();

                // LogTime counts ticks; when it reaches nudLogTime, one line is written and the
                // count restarts, so with nudLogTime 5 every fifth tick logs. A line has 3, 5 or 9
                // tab-separated fields, depending on bits 524288 and 32.
                if (cbLogActive.Checked == true)
                {
                    LogTime++;
                    if (LogTime >= nudLogTime.Value)
                    {
                        if ((Device.parameter.user.configFlagsUser & 524288u) == 0)
                            lbLog.Items.Add(Convert.ToString((DateTime.Now.Date + DateTime.Now.TimeOfDay)) + "\t" + ScaleToUserD(Device.actualValues.pressureDiffFilter_pa,true).ToString() + "\t" + cbUnitD.Text);
                        else
                        {
                            if ((Device.parameter.user.configFlagsUser & 32u) == 0)
                                lbLog.Items.Add(Convert.ToString((DateTime.Now.Date + DateTime.Now.TimeOfDay)) + "\t" + ScaleToUserD(Device.actualValues.pressureDiffFilter_pa,true).ToString() + "\t" + cbUnitD.Text + "\t" + ScaleToUserRad(Device.actualValues.pressureDiffFilter_rad,true).ToString() + "\t" + rbUOutRad.Text);
                            else
                                lbLog.Items.Add(Convert.ToString((DateTime.Now.Date + DateTime.Now.TimeOfDay)) + "\t" + ScaleToUserD(Device.actualValues.pressureDiffFilter_pa,true).ToString() + "\t" + cbUnitD.Text + "\t" + ScaleToUserRad(Device.actualValues.pressureDiffFilter_rad,true).ToString() + "\t" + rbUOutRad.Text + "\t" + Convert.ToInt32(Device.actualValues.pressureAbsFilter_pa / 100f).ToString() + "\thPa\t" + Math.Round(Device.actualValues.temperatureExt_C, 1).ToString() + "\t°C");
                        }
                        // Scrolls so that the newest line is visible.
                        if (lbLog.Items.Count > 0)
                            lbLog.TopIndex = lbLog.Items.Count - 1;
                        LogTime = 0;
                    }
                }
                tsslMainLeft.Text = Language.GetText("Verbunden");
            }
            else
            {
                // While disconnected, the status text and the pressure and flow labels are
                // cleared; lIstPAbsFilter and lIstTempExt keep their last text.
                tsslMainLeft.Text = Language.GetText("Getrennt");
                tsslMainRight.Text = "";
                lIstDFilter.Text = "";
                lIstRadFilter.Text = "";
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Looks up the public field propertyName on t and sets it with a null target, which fits
        /// static fields; an unknown name does nothing.
        /// </summary>
        void SetFieldValue(String propertyName, Object value, Type t)
        {
            FieldInfo fi = t.GetField(propertyName);
            if (fi != null)
            {
                fi.SetValue(null, value);
            }
        }

        /// <summary>
        /// Searches the field objects of Device.parameter for the first property named like the
        /// cbParSelect text and shows its current value. found ends the outer loop as soon as the
        /// inner one matches. If nothing matches, tbParValue keeps its text.
        /// </summary>
        private void cbParSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean found = false;
            String ss = cbParSelect.Text;

            Type t = Device.parameter.GetType();
            FieldInfo[] pi = t.GetFields();
            foreach (FieldInfo pi1 in pi)
            {
                Type t2 = pi1.GetValue(Device.parameter).GetType();
                PropertyInfo[] pi2 = t2.GetProperties();
                foreach (PropertyInfo pi22 in pi2)
                {
                    if (pi22.Name.Equals(ss))
                    {
                        tbParValue.Text = pi22.GetValue(pi1.GetValue(Device.parameter)).ToString();
                        found = true;
                        break;
                    }
                }
                if (found) break;
            }
        }

    }
}
