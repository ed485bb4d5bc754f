/*
 * Event handlers of the main form that turn control edits into fields of Device.parameter.user,
 * mostly flag bits in configFlagsUser, and push button actions to the device or to files. Most
 * handlers check autoUpdate first: with it set they skip refreshAll or skip storing, so controls
 * can change without another full refresh. refreshChartRad draws the flow curve over the pressure
 * range, either from the K-factor or by straight lines through the point list PTCList. It also
 * sets Language.RangeRadMin and RangeRadMax, which the relay level and hysteresis boxes then use
 * as bounds in flow units.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace P34
{
	public partial class fMain : Form
    {

        /// <summary>
        /// Rebuilds the single series of cRad. It takes about 1000 evenly spaced pressure samples
        /// across the user scale and fixes both axes to the ends of that range.
        /// </summary>
        private void refreshChartRad()
        {
            // Suppression threshold in user units: lvfSupp percent of the device span. Example:
            // lvfSupp 2 with scale ends 0 and 500 gives 2 * 500 / 100 = 10, converted by
            // ScaleToUserD. Samples with |dp| at or below it are plotted as 0.
            double lVFsaiten = ScaleToUserD(Device.parameter.user.lvfSupp * Math.Abs(Device.parameter.user.pDiffScale_19 - Device.parameter.user.pDiffScale_0) / 100);
            int steps = 1000;

            cRad.Series[0].Points.Clear();
            // The scale ends may be stored in either order, so min and max are picked before the
            // axis is set. A reversed scale still gives an increasing X axis.
            float pdiff_min = Device.parameter.user.pDiffScale_0 < Device.parameter.user.pDiffScale_19 ? ScaleToUserD(Device.parameter.user.pDiffScale_0) : ScaleToUserD(Device.parameter.user.pDiffScale_19);
            float pdiff_max = Device.parameter.user.pDiffScale_0 > Device.parameter.user.pDiffScale_19 ? ScaleToUserD(Device.parameter.user.pDiffScale_0) : ScaleToUserD(Device.parameter.user.pDiffScale_19);
            cRad.ChartAreas["ChartArea1"].AxisX.Minimum = pdiff_min;
            cRad.ChartAreas["ChartArea1"].AxisX.Maximum = pdiff_max;
            // Both radio buttons are tested separately. With neither checked, the series stays
            // empty and only the X axis is set.
            if (rbRadKFactor.Checked)
            {
                // In the K-factor branch only, one extra step is added when the lower device scale
                // end is nonzero. With a span of 200 the step then becomes 200 / 1001 instead of
                // 200 / 1000.
                if (Device.parameter.user.pDiffScale_0 != 0)
                    steps++;

                // DeltaPtoRad takes device units, so each axis end is converted back with
                // ScaleToDeviceD before conversion to flow.
                cRad.ChartAreas["ChartArea1"].AxisY.Minimum = DeltaPtoRad(Convert.ToSingle(ScaleToDeviceD(pdiff_min)), Device.parameter.user.kFactor);
                cRad.ChartAreas["ChartArea1"].AxisY.Maximum = DeltaPtoRad(Convert.ToSingle(ScaleToDeviceD(pdiff_max)), Device.parameter.user.kFactor);
                // The bounds at ±1.2 × teach.range are the same factor the relay boxes use for
                // pressure limits, so flow limits follow the same pressure window.
                Language.RangeRadMin = DeltaPtoRad(Convert.ToSingle(-1.2 * Device.parameter.teach.range), Device.parameter.user.kFactor);
                Language.RangeRadMax = DeltaPtoRad(Convert.ToSingle(1.2 * Device.parameter.teach.range), Device.parameter.user.kFactor);

                // The step is the span divided by steps. When the span is zero it falls back to 1,
                // so the loop still ends after one point.
                for (double dp = pdiff_min; dp <= pdiff_max; dp += ((pdiff_max - pdiff_min) / steps == 0 ? 1 : (pdiff_max - pdiff_min) / steps))
                {
                    if (Math.Abs(dp) <= lVFsaiten)
                        cRad.Series[0].Points.AddXY(dp, 0);
                    else
                        cRad.Series[0].Points.AddXY(dp, DeltaPtoRad(Convert.ToSingle(ScaleToDeviceD(dp)), Device.parameter.user.kFactor));
                }
            }
            if (rbRadList.Checked)
            {
                // Only the first and last rows are compared. Y limits therefore come from the
                // list's endpoints, not from its largest interior value. The casts unbox the
                // cells, so the cells must hold float values.
                float rad_min = (float)PTCList.Rows[0][1] < (float)PTCList.Rows[PTCList.Rows.Count - 1][1] ? (float)PTCList.Rows[0][1] : (float)PTCList.Rows[PTCList.Rows.Count - 1][1];
                float rad_max = (float)PTCList.Rows[0][1] > (float)PTCList.Rows[PTCList.Rows.Count - 1][1] ? (float)PTCList.Rows[0][1] : (float)PTCList.Rows[PTCList.Rows.Count - 1][1];
                cRad.ChartAreas["ChartArea1"].AxisY.Minimum = rad_min;
                cRad.ChartAreas["ChartArea1"].AxisY.Maximum = rad_max;
                // These bounds become the valid range for relay levels entered in flow units.
                Language.RangeRadMin = rad_min;
                Language.RangeRadMax = rad_max;

                // Starts on the segment between rows 0 and 1, so the list needs at least two rows.
                // Column 0 is pressure and column 1 is flow.
                int i = 1;
                // Slope of the current segment. Example: rows (0, 0) and (10, 5) give a = 0.5 and
                // b = 0.
                float a = ((float)PTCList.Rows[i][1] - (float)PTCList.Rows[i - 1][1]) / ((float)PTCList.Rows[i][0] - (float)PTCList.Rows[i - 1][0]);
                float b = (float)PTCList.Rows[i - 1][1] - a * ((float)PTCList.Rows[i - 1][0]);

                for (double dp = pdiff_min; dp <= pdiff_max; dp += ((pdiff_max - pdiff_min) / steps == 0 ? 1 : (pdiff_max - pdiff_min) / steps))
                {
                    // While the sample lies left of row i, the current line a·dp + b is used,
                    // including for samples below the first row.
                    if (dp < (float)PTCList.Rows[i][0])
                    {
                        if (Math.Abs(dp) <= lVFsaiten)
                            cRad.Series[0].Points.AddXY(dp, 0);
                        else
                            cRad.Series[0].Points.AddXY(dp, a * dp + b);
                    }
                    else
                    {
                        // Once past the last node the index stays at the final segment, so the
                        // remaining points are extrapolated from the last two rows. The point at
                        // the crossing itself comes from the new segment's line.
                        if (i < PTCList.Rows.Count - 1)
                            i++;
                        // Slope and intercept are recomputed for the new segment. The row index
                        // moves by at most one row per sample.
                        a = ((float)PTCList.Rows[i][1] - (float)PTCList.Rows[i - 1][1]) / ((float)PTCList.Rows[i][0] - (float)PTCList.Rows[i - 1][0]);
                        b = (float)PTCList.Rows[i - 1][1] - a * ((float)PTCList.Rows[i - 1][0]);
                        // The suppression band also applies at the sample where the segment
                        // changes.
                        cRad.Series[0].Points.AddXY(dp, Math.Abs(dp) <= lVFsaiten ? 0 : a * dp + b);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles pressure/temperature compensation. It enables its settings, the
        /// temperature-sensor choice for the current output, and the live-value group on the
        /// measured-values page.
        /// </summary>
        private void cbPTComp_CheckedChanged(object sender, EventArgs e)
        {
            gbPTComp.Enabled = cbPTComp.Checked;
            rbIOutPTCTempSensor.Enabled = cbPTComp.Checked;
            gbIstPTComp.Visible = cbPTComp.Checked;
            if (cbPTComp.Checked)
            {
                // Sets bit 5 (0x20), the same bit cleared just below and tested in the Language
                // flags. The user-flag list in the designer labels that position ptCompensation.
                Device.parameter.user.configFlagsUser |= 32;
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~0x20u;
                // The sensor output choice was just disabled above. If it was selected, the
                // current output falls back to pressure so no disabled option stays chosen.
                if (rbIOutPTCTempSensor.Checked)
                        rbIOutD.Checked = true;
            }
            // NormRad needs compensation on and bit 0x2000 of unitRad clear. NormRadOut needs
            // compensation and the 0x400000 flag that cbPTCNorm sets.
            Language.NormRad = ((Device.parameter.user.configFlagsUser & 0x20) != 0) && ((Device.parameter.user.unitRad & 0x2000) == 0);
            Language.NormRadOut = ((Device.parameter.user.configFlagsUser & 0x20) != 0) && ((Device.parameter.user.configFlagsUser & 0x400000) != 0);
            if (!autoUpdate)
                refreshAll();
        }

        /// <summary>
        /// Switches the external sensor to 0–20 mA by clearing bit 0x40, relabels the low-end
        /// field, and stores the low temperature as the 0 mA value unchanged.
        /// </summary>
        private void rbPTCTemp020_CheckedChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                if (rbPTCTemp020.Checked)
                {
                    Device.parameter.user.configFlagsUser &= ~0x40u;
                    Language.Edit("lPTCTempScalL", Language.GetTextArray("lPTCTempScalL0"));
                    lPTCTempScalL.Text = Language.GetText("lPTCTempScalL");
                    // The low box is read again, because its meaning changes with the range. Only
                    // a value the check accepts overwrites extTemperatureScale_0.
                    if (CheckCopyFloatValue(ref tbPTCTempScalL, 1, false, 0, 0, ref f))
                    {
                        Device.parameter.user.extTemperatureScale_0 = f;
                    }
                    // When the current output carries the sensor temperature (bit 0x100000), the
                    // output range follows the sensor range.
                    if ((Device.parameter.user.configFlagsUser & 0x100000) != 0)
                        rbIOut020.Checked = true;
                }
            }
        }

        /// <summary>
        /// Switches the sensor to 4–20 mA by setting bit 0x40. The entered value then means the
        /// temperature at 4 mA.
        /// </summary>
        private void rbPTCTemp420_CheckedChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                if (rbPTCTemp420.Checked)
                {
                    Device.parameter.user.configFlagsUser |= 0x40;
                    Language.Edit("lPTCTempScalL", Language.GetTextArray("lPTCTempScalL4"));
                    lPTCTempScalL.Text = Language.GetText("lPTCTempScalL");
                    if (CheckCopyFloatValue(ref tbPTCTempScalL, 1, false, 0, 0, ref f))
                    {
                        // The 4 mA temperature is extrapolated down to 0 mA, since the stored
                        // value is for 0 mA. Example: 0 °C at 4 mA and 100 °C at 20 mA gives 0 −
                        // (100 − 0) / 4 = −25 °C.
                        Device.parameter.user.extTemperatureScale_0 = f - (Device.parameter.user.extTemperatureScale_20 - f) / 4;
                    }
                    if ((Device.parameter.user.configFlagsUser & 0x100000) != 0)
                        rbIOut420.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shared by the low and high temperature boxes: the designer wires tbPTCTempScalH to this
        /// handler too. So an edit in either box re-reads both.
        /// </summary>
        private void tbPTCTempScalL_TextChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                if (CheckCopyFloatValue(ref tbPTCTempScalL, 1, false, 0, 0, ref f))
                {
                    if (rbPTCTemp020.Checked)
                        Device.parameter.user.extTemperatureScale_0 = f;
                    else
                    {
                        Device.parameter.user.extTemperatureScale_0 = f - (Device.parameter.user.extTemperatureScale_20 - f) / 4;
                    }
                }
                // The high end must exceed the stored 0 mA value by at least 1e-6. In 4–20 mA mode
                // that is the extrapolated value, not the number typed in the low box.
                if (CheckCopyFloatValue(ref tbPTCTempScalH, 1, true, Device.parameter.user.extTemperatureScale_0 + 1e-6, 9999999999, ref f))
                {
                    Device.parameter.user.extTemperatureScale_20 = f;
                    if (rbPTCTemp420.Checked)
                    {
                        // The 0 mA value depends on extTemperatureScale_20, so it is derived again
                        // once a new high end is stored. Example: 0 at 4 mA with the high end
                        // changed to 200 gives −50.
                        if (CheckCopyFloatValue(ref tbPTCTempScalL, 1, false, 0, 0, ref f))
                        {
                            Device.parameter.user.extTemperatureScale_0 = f - (Device.parameter.user.extTemperatureScale_20 - f) / 4;
                        }
                    }
                }
            }
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            // Filter time is accepted only from 25 to 60000 ms. Rejected text leaves filterMs
            // unchanged.
            if (CheckCopyInt32Value(ref tbFilter, 1, true, 25, 60000, ref i))
            {
                Device.parameter.user.filterMs = (uint)i;
            }
        }

        private void cbAutoNull_CheckedChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                tbAutoNull.Enabled = cbAutoNull.Checked;
                // Writing the text raises tbAutoNull_TextChanged, which stores the value. "0"
                // passes there only because the lower bound drops to 0 once the box is unchecked.
                if (cbAutoNull.Checked) tbAutoNull.Text = "30"; else tbAutoNull.Text = "0";
            }
        }

        private void tbAutoNull_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            // The factor is one over 60000, the ratio of a minute to a millisecond. The bounds are
            // 1 (0 when automatic zeroing is off) to 500 * 6 − 1 = 2999, matching the checkbox
            // label.
            if (CheckCopyInt32Value(ref tbAutoNull, 1.0 / (1000 * 60), true, cbAutoNull.Checked ? 1 : 0, 500 * 6 - 1, ref i, true))
            {
                Device.parameter.user.zeroMs = (uint)i;
            }
        }

        private void tbSMU_TextChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                // Suppression is limited to 0–10 percent. Because it changes the flat band around
                // zero, the chart is redrawn at once.
                if (CheckCopyFloatValue(ref tbSMU, 1, true, 0, 10, ref f))
                {
                    Device.parameter.user.lvfSupp = f;
                    refreshChartRad();
                }
            }
        }

        private void cbRelay1_CheckedChanged(object sender, EventArgs e)
        {
            // The group box follows the checkbox in every case. The 0x400 flag is written only
            // when autoUpdate is clear.
            gbRelay1.Enabled = cbRelay1.Checked;
            if (!autoUpdate)
            {
                if (cbRelay1.Checked)
                    Device.parameter.user.configFlagsUser |= 0x400;
                else
                    Device.parameter.user.configFlagsUser &= ~0x400u;
            }
        }

        private void rbRelay1UnitD_CheckedChanged(object sender, EventArgs e)
        {
            // Radio pairs raise CheckedChanged on both buttons, so each handler acts only for the
            // button that became checked.
            if (rbRelay1UnitD.Checked)
            {
                // Relay1UnitIsRad decides which bounds and scale tbRelay1Value and tbRelay1Hyster
                // apply. refreshAll then lets the shown values follow the new unit.
                Language.Relay1UnitIsRad = false;
                Device.parameter.user.configFlagsUser &= ~0x10000u;
                if (!autoUpdate)
                {
                    refreshAll();
                }
            }
        }

        private void rbRelay1UnitRad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay1UnitRad.Checked)
            {
                Language.Relay1UnitIsRad = true;
                Device.parameter.user.configFlagsUser |= 0x10000;
                if (!autoUpdate)
                {
                    refreshAll();
                }
            }
        }

        private void tbRelay1Value_TextChanged(object sender, EventArgs e)
        {
            float f = 0;
            if (Language.Relay1UnitIsRad)
            {
                // In flow units the level must lie within the range refreshChartRad last stored.
                // The third argument passes deviceDataPresent.
                if (CheckCopyFloatValue(ref tbRelay1Value, ScaleRad, deviceDataPresent, Language.RangeRadMin, Language.RangeRadMax, ref f))
                {
                    Device.parameter.user.warnLevel_R1 = f;
                }
            }
            else
            {
                // In pressure units the level may lie on either side of zero, up to 1.2 ×
                // teach.range. Example: a range of 100 allows −120 to 120.
                if (CheckCopyFloatValue(ref tbRelay1Value, Language.ScaleD, deviceDataPresent, -1.2 * Device.parameter.teach.range, 1.2 * Device.parameter.teach.range, ref f))
                {
                    Device.parameter.user.warnLevel_R1 = f;
                }
            }
        }

        private void tbRelay1Hyster_TextChanged(object sender, EventArgs e)
        {
            float f = 0;
            if (Language.Relay1UnitIsRad)
            {
                if (CheckCopyFloatValue(ref tbRelay1Hyster, ScaleRad, deviceDataPresent, Language.RangeRadMin, Language.RangeRadMax, ref f))
                {
                    Device.parameter.user.warnHyst_R1 = f;
                }
            }
            else
            {
                // Pressure hysteresis starts at 0, unlike the level, and goes up to 1.2 ×
                // teach.range.
                if (CheckCopyFloatValue(ref tbRelay1Hyster, Language.ScaleD, deviceDataPresent, 0, 1.2 * Device.parameter.teach.range, ref f))
                {
                    Device.parameter.user.warnHyst_R1 = f;
                }
            }
        }

        private void rbRelay1DirAsc_CheckedChanged(object sender, EventArgs e)
        {
            // One bit, 0x1000, holds the direction: set for ascending and cleared by the
            // descending button below.
            if (rbRelay1DirAsc.Checked)
                Device.parameter.user.configFlagsUser |= 0x1000;
        }

        private void rbRelay1DirDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay1DirDesc.Checked)
                Device.parameter.user.configFlagsUser &= ~0x1000u;
        }

        private void cbRelay1FilterOn_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRelay1FilterOn.Checked)
                Device.parameter.user.configFlagsUser |= 0x4000;
            else
                Device.parameter.user.configFlagsUser &= ~0x4000u;
        }

        private void tbRelay1SwitchOn_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            // On and off delays for each relay accept 0–30000 ms. Rejected text keeps the last
            // stored value.
            if (CheckCopyInt32Value(ref tbRelay1SwitchOn, 1, true, 0, 30000, ref i))
            {
                Device.parameter.user.warnDelayOnMs_R1 = (uint)i;
            }
        }

        private void tbRelay1SwitchOff_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckCopyInt32Value(ref tbRelay1SwitchOff, 1, true, 0, 30000, ref i))
            {
                Device.parameter.user.warnDelayOffMs_R1 = (uint)i;
            }
        }

        private void cbRelay2_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as relay 1, with its own bits: 0x800 enable, 0x20000 flow unit, 0x2000
            // direction and 0x8000 filter.
            gbRelay2.Enabled = cbRelay2.Checked;
            if (!autoUpdate)
            {
                if (cbRelay2.Checked)
                    Device.parameter.user.configFlagsUser |= 0x800;
                else
                    Device.parameter.user.configFlagsUser &= ~0x800u;
            }
        }

        private void rbRelay2UnitD_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay2UnitD.Checked)
            {
                Language.Relay2UnitIsRad = false;
                Device.parameter.user.configFlagsUser &= ~0x20000u;
                if (!autoUpdate)
                {
                    refreshAll();
                }
            }
        }

        private void rbRelay2UnitRad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay2UnitRad.Checked)
            {
                Language.Relay2UnitIsRad = true;
                Device.parameter.user.configFlagsUser |= 0x20000;
                if (!autoUpdate)
                {
                    refreshAll();
                }
            }
        }

        private void tbRelay2Value_TextChanged(object sender, EventArgs e)
        {
            float f = 0;
            if (Language.Relay2UnitIsRad)
            {
                if (CheckCopyFloatValue(ref tbRelay2Value, ScaleRad, deviceDataPresent, Language.RangeRadMin, Language.RangeRadMax, ref f))
                {
                    Device.parameter.user.warnLevel_R2 = f;
                }
            }
            else
            {
                if (CheckCopyFloatValue(ref tbRelay2Value, Language.ScaleD, deviceDataPresent, -1.2 * Device.parameter.teach.range, 1.2 * Device.parameter.teach.range, ref f))
                {
                    Device.parameter.user.warnLevel_R2 = f;
                }
            }
        }

        private void tbRelay2Hyster_TextChanged(object sender, EventArgs e)
        {
            float f = 0;
            if (Language.Relay2UnitIsRad)
            {
                if (CheckCopyFloatValue(ref tbRelay2Hyster, ScaleRad, deviceDataPresent, Language.RangeRadMin, Language.RangeRadMax, ref f))
                {
                    Device.parameter.user.warnHyst_R2 = f;
                }
            }
            else
            {
                if (CheckCopyFloatValue(ref tbRelay2Hyster, Language.ScaleD, deviceDataPresent, 0, 1.2 * Device.parameter.teach.range, ref f))
                {
                    Device.parameter.user.warnHyst_R2 = f;
                }
            }
        }

        private void tbRelay2SwitchOn_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckCopyInt32Value(ref tbRelay2SwitchOn, 1, true, 0, 30000, ref i))
            {
                Device.parameter.user.warnDelayOnMs_R2 = (uint)i;
            }
        }

        private void tbRelay2SwitchOff_TextChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (CheckCopyInt32Value(ref tbRelay2SwitchOff, 1, true, 0, 30000, ref i))
            {
                Device.parameter.user.warnDelayOffMs_R2 = (uint)i;
            }
        }

        private void rbRelay2DirAsc_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay2DirAsc.Checked)
                Device.parameter.user.configFlagsUser |= 0x2000;
        }

        private void rbRelay2DirDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRelay2DirDesc.Checked)
                Device.parameter.user.configFlagsUser &= ~0x2000u;
        }

        private void cbRelay2FilterOn_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRelay2FilterOn.Checked)
                Device.parameter.user.configFlagsUser |= 0x8000;
            else
                Device.parameter.user.configFlagsUser &= ~0x8000u;
        }

        private void bParSend_Click(object sender, EventArgs e)
        {
            // Sends a single parameter by name with its raw text. On failure the value box shows
            // "Error" in place of the typed text.
            if (!Device.WriteParameter(cbParSelect.Text, tbParValue.Text))
                tbParValue.Text = "Error";
        }

        private void bZero_Click(object sender, EventArgs e)
        {
            Device.StartZero();
        }

        private void bTeachPAbs_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Funktion noch nicht implementiert!");
        }

        private void tsmiFileOpen_Click(object sender, EventArgs e)
        {
            if (ofdMain.ShowDialog() == DialogResult.OK)
            {
                // The file is read in ModeUser, and every control is refreshed from the loaded
                // parameters.
                Device.ReadParameterFile(ofdMain.FileName, ModeUser);
                refreshAll();
            }
        }

        private void tsmiFileSave_Click(object sender, EventArgs e)
        {
            // A default file name is built only when a serial number is set. Example: varNo 12345
            // and serNo 7 give "P34_1.2345_" + date text + "0007". The comma replacement keeps a
            // dot under a decimal-comma culture.
            if (Device.parameter.teach.serNo != 0)
                sfdMain.FileName = "P34_" + (Convert.ToDouble(Device.parameter.teach.varNo) / 10000).ToString("F4").Replace(',', '.') + "_" + ConvertProdDateToString(Device.parameter.teach.dateCode) + Device.parameter.teach.serNo.ToString("D4");
            if (sfdMain.ShowDialog() == DialogResult.OK)
            {
                Device.WriteParameterFile(sfdMain.FileName, ModeUser);
            }
        }

        private void bIstwerteClear_Click(object sender, EventArgs e)
        {
            pcIstwert.Clear();
            pcIstwertRad.Clear();
        }

        private void bReadSettings_Click(object sender, EventArgs e)
        {
            // Success is judged by deviceDataPresent after the read, not by a return value.
            getDeviceData();
            if (deviceDataPresent)
            {
                refreshAll();
                MessageBox.Show(Language.GetText("ParameterGelesenOK"));
            }
            else
                MessageBox.Show(Language.GetText("ParameterGelesenErr"));
        }
        private void bSendSettings_Click(object sender, EventArgs e)
        {
            // The && short-circuits: the device saves only after the send succeeded. A failure in
            // either step shows the same error message.
            if (Device.SendConfig(Device.PAR_USER, false) && Device.SaveParameter(Device.PAR_USER))
            {
                MessageBox.Show(Language.GetText("ParameterGeschriebenOK"));
            }
            else
                MessageBox.Show(Language.GetText("ParameterGeschriebenErr"));
        }

        private void bReadDefaultSettings_Click(object sender, EventArgs e)
        {
            // The default user parameters are read first. Then the teach, user and log lists are
            // read again, so the form shows what the device now holds.
            if (Device.ReadDefaultUserParameter() && Device.ReadParameterList(Device.PAR_TEACH | Device.PAR_USER | Device.PAR_LOG))
            {
                refreshAll();
                MessageBox.Show(Language.GetText("DefaultParameterGelesenOK"));
            }
            else
                MessageBox.Show(Language.GetText("DefaultParameterGelesenErr"));
        }

        private void cbValveOffCmd_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is forwarded directly; no parameter field changes.
            Device.SetValveStateToOff(cbValveOffCmd.Checked);
        }

        private void cbPTCNorm_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPTCNorm.Checked)
            {
                // Bit 0x400000 only feeds NormRadOut, so NormRad is not recomputed here.
                Device.parameter.user.configFlagsUser |= 0x400000;
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~0x400000u;
            }
            Language.NormRadOut = ((Device.parameter.user.configFlagsUser & 0x20) != 0) && ((Device.parameter.user.configFlagsUser & 0x400000) != 0);
            if (!autoUpdate)
                refreshAll();
        }

        private void tbSpanCorrection_TextChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                // Span correction is limited to −5 to +5, the percent range in its label.
                if (CheckCopyFloatValue(ref tbSpanCorrection, 1, true, -5, 5, ref f))
                {
                    Device.parameter.user.pDiffCorrection = f;
                }
            }
        }

        private void tbPTCNormT_TextChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                // Temperature is entered in degrees Celsius and stored with an offset of 273.15,
                // that is in kelvin. A value the check refuses leaves the last valid one.
                if (CheckCopyFloatValue(ref tbPTCNormT, 1, CKFaktor, true, 0, 999999, ref f))
                    Device.parameter.user.radNormT = f;
            }
        }

        private void tbPTCNormPAbs_TextChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                float f = 0;
                // A factor of 0.01 between the value shown and the value stored; as above, only a
                // value the check accepts is written.
                if (CheckCopyFloatValue(ref tbPTCNormPAbs, 0.01, true, 0, 200000, ref f))
                    Device.parameter.user.radNormPAbs = f;
            }
        }

        /// <summary>
        /// Runs on every cell paint and restyles the whole grid each time. So the look follows
        /// dgvPTCList.Enabled without a separate enable handler.
        /// </summary>
        private void dgvPTCList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (dgvPTCList.Enabled)
            {
                dgvPTCList.DefaultCellStyle.BackColor = SystemColors.Window;
                dgvPTCList.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgvPTCList.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                dgvPTCList.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgvPTCList.ReadOnly = false;
                dgvPTCList.EnableHeadersVisualStyles = true;

                Color disabledBackColor = SystemColors.AppWorkspace;
                Color disabledForeColor = SystemColors.ControlDarkDark;

                // The pressure column of the first and the last point, row radListValuesCnt − 1,
                // is locked and greyed. That row index must exist in the grid.
                dgvPTCList.Rows[0].Cells[0].ReadOnly = true;
                dgvPTCList.Rows[0].Cells[0].Style.BackColor = disabledBackColor;
                dgvPTCList.Rows[0].Cells[0].Style.ForeColor = disabledForeColor;

                dgvPTCList.Rows[Device.parameter.user.radListValuesCnt - 1].Cells[0].ReadOnly = true;
                dgvPTCList.Rows[Device.parameter.user.radListValuesCnt - 1].Cells[0].Style.BackColor = disabledBackColor;
                dgvPTCList.Rows[Device.parameter.user.radListValuesCnt - 1].Cells[0].Style.ForeColor = disabledForeColor;
            }
            else
            {
                dgvPTCList.DefaultCellStyle.BackColor = SystemColors.Control;
                dgvPTCList.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgvPTCList.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgvPTCList.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                // Clearing the current cell removes the selection highlight from the greyed grid.
                dgvPTCList.CurrentCell = null;
                dgvPTCList.ReadOnly = true;
                // WinForms applies header style colours only when visual styles are off, so this
                // is needed for the grey headers to show.
                dgvPTCList.EnableHeadersVisualStyles = false;
            }
        }

        private void bLogClear_Click(object sender, EventArgs e)
        {
            lbLog.Items.Clear();
        }

        private void bLogSave_Click(object sender, EventArgs e)
        {
            sfd.Filter = "*.txt|*.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Each log line is written with the item's ToString, one per line, in list order.
                StreamWriter sw = new StreamWriter(sfd.FileName);
                foreach (Object o in lbLog.Items)
                    sw.WriteLine(o.ToString());
                sw.Close();

            }
        }

        private void cbLogActive_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the spin box value into LogTime each time the checkbox changes, whether
            // checked or unchecked.
            LogTime = (int)nudLogTime.Value;
        }
    }
}
