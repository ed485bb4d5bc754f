/*
 * Connects the main form's controls to the fields of Device.parameter. Check lists become bit
 * masks, radio buttons set or clear single cfgStsUsr bits in configFlagsUser, and text boxes are
 * parsed, scaled between user and device units by Language.ScaleD and ScaleRad, range checked and
 * stored. Invalid input turns its box red and adds the box name to the shared errorValues list,
 * and valid input removes it again; the point table uses the key "RadListValue" there. While
 * autoUpdate is set, many handlers skip refreshAll and some skip device writes. Handlers often
 * assign Text or Checked on other controls, which runs those controls' handlers in turn, so the
 * order of assignments decides which flags end up set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace P34
{
	public partial class fMain : Form 
	{
        /// <summary>
        /// Each selection change rebuilds the whole configFlagsUser mask from every item's check
        /// state through GetChkLstBox, so item j always drives bit j and nothing of the previous
        /// value survives.
        /// </summary>
        private void clbUserFlags_SelectedValueChanged(object sender, EventArgs e)
        {
            Device.parameter.user.configFlagsUser = GetChkLstBox(clbUserFlags);
        }

        /// <summary>
        /// Same full rebuild as above, replacing the teach configFlags mask from clbTeachFlags.
        /// </summary>
        private void clbTeachFlags_SelectedValueChanged(object sender, EventArgs e)
        {
            Device.parameter.teach.configFlags = GetChkLstBox(clbTeachFlags);
        }

        /// <summary>
        /// Reads the list through sender, so the mask comes from whichever CheckedListBox raised
        /// the event; teachFlagsP is replaced whole.
        /// </summary>
        private void clbTeachFlagsP_SelectedValueChanged(object sender, EventArgs e)
        {
            Device.parameter.teach.teachFlagsP = GetChkLstBox((CheckedListBox)sender);
        }

        private void clbTeachFlagsOther_SelectedValueChanged(object sender, EventArgs e)
        {
            Device.parameter.teach.teachFlagsOther = GetChkLstBox((CheckedListBox)sender);
        }

        /// <summary>
        /// Device.TeachPDiffSt receives the combo box position as a byte, not the displayed text.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Device.TeachPDiffSt((byte)this.cobTeachPDiff.SelectedIndex);
        }

        /// <summary>
        /// The explicit decimal-to-uint cast drops any fraction and throws OverflowException for a
        /// negative up-down value, and the device call is then not made.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Device.TeachUOutSt((byte)this.cobTeachUOut.SelectedIndex, (uint)numericUpDown1.Value);
        }

        /// <summary>
        /// Works like button4_Click, pairing the cobTeachIOut index with numericUpDown2's value
        /// truncated to uint.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Device.TeachIOutSt((byte)this.cobTeachIOut.SelectedIndex, (uint)numericUpDown2.Value);
        }

        #region Kalibrieren

        /// <summary>
        /// Converts a device value to user units by multiplying by Language.ScaleD. With truncate
        /// set, it rounds to a decimal count taken from the teach range (at least 100) in user
        /// units. The count d starts at 3, rises by one per factor of ten while that figure is
        /// below 2 (up to 7), and falls by one per division by 20 while it is 20 or more (down to
        /// 0). Example with ScaleD 1: range 50 becomes 100, and 100/20 = 5 gives d = 2; range 1000
        /// gives 50 and then 2.5, so d = 1.
        /// </summary>
        float ScaleToUserD(double value, bool truncate)
        {
            float erg = (float)(value * Language.ScaleD);
            if (truncate)
            {
                float fteste = (float)Device.parameter.teach.range;
                // Ranges under 100 are treated as 100, so a small range never asks for more
                // decimals than a range of 100 does.
                if (fteste < 100) fteste = 100;
                fteste *= Convert.ToSingle(Language.ScaleD);
                int d = 3;
                if (fteste < 2)
                {
                    // Example with ScaleD 0.001 and range 1000: fteste is 1, one pass makes it 10
                    // with d = 4, so results keep four decimals.
                    while ((fteste < 2)&&(d < 7))
                    {
                        fteste *= 10;
                        ++d;
                    }
                }
                else
                {
                    while ((fteste >= 20)&&(d > 0))
                    {
                        fteste /= 20;
                        --d;
                    }
                }
                erg = Convert.ToSingle(Math.Round((double)erg, d));
            }
            return erg;
        }

        /// <summary>
        /// Unrounded form of the conversion above; cbRad_CheckedChanged uses it to fill tbScalH
        /// with the full value.
        /// </summary>
        float ScaleToUserD(double value)
        {
            return (float)(value * Language.ScaleD);
        }

        /// <summary>
        /// Uses the same rounding rule as ScaleToUserD, but the reference magnitude is
        /// Language.RangeRadMax times ScaleRad, with no lower clamp, and the input is a float.
        /// </summary>
        float ScaleToUserRad(float value, bool truncate)
        {
            float erg = (float)(value * ScaleRad);
            if (truncate)
            {
                float fteste = Language.RangeRadMax;
                fteste *= ScaleRad;
                int d = 3;
                if (fteste < 2)
                {
                    while ((fteste < 2)&&(d < 7))
                    {
                        fteste *= 10;
                        ++d;
                    }
                }
                else
                {
                    while ((fteste >= 20)&&(d > 0))
                    {
                        fteste /= 20;
                        --d;
                    }
                }
                erg = Convert.ToSingle(Math.Round((double)erg, d));
            }
            return erg;
        }

        float ScaleToUserRad(float value)
        {
            return value * ScaleRad;
        }

        /// <summary>
        /// Inverse of ScaleToUserD: divides by Language.ScaleD, so a user value of 5 with ScaleD 2
        /// becomes 2.5 device units.
        /// </summary>
        float ScaleToDeviceD(double value)
        {
            return (float)(value / Language.ScaleD);
        }

        /// <summary>
        /// Inverse of ScaleToUserRad; dgvRadListCheckRefresh uses it to store the sensor column in
        /// device units.
        /// </summary>
        float ScaleToDeviceRad(float value)
        {
            return value / ScaleRad;
        }

        /// <summary>
        /// Maps ten unitList members onto positions 0 to 9 in the order listed; any other member
        /// matches no case and also yields 0, the same as m3_s.
        /// </summary>
        ushort UnitRadToUser(unitList value)
        {
            ushort erg = 0;
            switch (value)
            {
                case unitList.m3_s: erg = 0; break;
                case unitList.m3_h: erg = 1; break;
                case unitList.kg_s: erg = 2; break;
                case unitList.kg_min: erg = 3; break;
                case unitList.kg_h: erg = 4; break;
                case unitList.m_s: erg = 5; break;
                case unitList.mph: erg = 6; break;
                case unitList.f_s: erg = 7; break;
                case unitList.f_min: erg = 8; break;
                case unitList.km_h: erg = 9; break;
            }
            return erg;
        }

        #endregion

        /// <summary>
        /// Writes fValue into tb only when the box already holds a parseable number that differs
        /// from it, so an equal value causes no Text assignment and no TextChanged event.
        /// Unparseable text is left as it is, but the check marks the box red and lists it in
        /// errorValues.
        /// </summary>
        void CheckUpdateTextBox(ref TextBox tb, float fValue)
        {
            float fVal = 0;
            if (CheckCopyFloatValue(ref tb, 1, false, 0, 0, ref fVal))
            {
                if (fValue != fVal)
                {
                    tb.Text = fValue.ToString();
                }
            }
        }

        /// <summary>
        /// Overload without offset; forwards with offset 0.
        /// </summary>
        bool CheckCopyFloatValue(ref TextBox tb, double scale, bool checkMinMax, double min, double max,
            ref float fValue)
        {
            return CheckCopyFloatValue(ref tb, scale, 0, checkMinMax, min, max, ref fValue);
        }

        /// <summary>
        /// Parses tb.Text, divides by scale, narrows to float and adds offset, and only then tests
        /// min and max inclusively, so the limits apply to the stored value. Example: text 10,
        /// scale 2, offset 1 gives 6, which is accepted for min 0 and max 6. Any parse or
        /// conversion exception counts as invalid. On success fValue is set, the box gets the
        /// normal window colour and its name leaves errorValues. On failure fValue is unchanged,
        /// the box turns red and its name is added once.
        /// </summary>
        bool CheckCopyFloatValue(ref TextBox tb, double scale, float offset, bool checkMinMax, double min, double max,
            ref float fValue)
        {
            double tempD = 0;
            float tempF = 0;
            bool bOk = true;
            try
            {
                tempD = Convert.ToDouble(tb.Text);
                tempD /= scale;
                tempF = (float)tempD;
                tempF += offset;
                if (checkMinMax)
                {
                    if (tempF < min) bOk = false;
                    if (tempF > max) bOk = false;
                }
            }
            catch (Exception)
            {
                bOk = false;
            }
            if (bOk)
            {
                fValue = tempF;
                tb.BackColor = System.Drawing.SystemColors.Window;
                errorValues.Remove(tb.Name);
            }
            else
            {
                tb.BackColor = System.Drawing.Color.Red;
                string tbName = tb.Name;
                // Find returns null when no entry matches, so a name enters errorValues at most
                // once.
                if (errorValues.Find(s => s == tbName) == null)
                    errorValues.Add(tb.Name);
            }
            return bOk;
        }

        /// <summary>
        /// Integer counterpart of CheckCopyFloatValue, without an offset. checkMinMaxBeforeScale
        /// chooses whether min and max test the typed number or the result after division by scale.
        /// Scaling goes through Convert.ToInt32 on a double, which rounds halves to even, so text
        /// 25 with scale 10 yields 2 and text 35 yields 4. Text with a fraction fails to parse and
        /// counts as invalid.
        /// </summary>
        bool CheckCopyInt32Value(ref TextBox tb, double scale, bool checkMinMax, int min, int max,
            ref int iValue, bool checkMinMaxBeforeScale = false)
        {
            int iTemp = 0;
            bool bOk = true;
            try
            {
                iTemp = Convert.ToInt32(tb.Text);
                if (!checkMinMaxBeforeScale) iTemp = Convert.ToInt32(iTemp / scale);
                if (checkMinMax)
                {
                    if (iTemp < min) bOk = false;
                    if (iTemp > max) bOk = false;
                }
                // Scaling after the range test keeps the limits in the units the user typed.
                if (checkMinMaxBeforeScale) iTemp = Convert.ToInt32(iTemp / scale);
            }
            catch (Exception)
            {
                bOk = false;
            }
            if (bOk)
            {
                iValue = iTemp;
                tb.BackColor = System.Drawing.SystemColors.Window;
                errorValues.Remove(tb.Name);
            }
            else
            {
                tb.BackColor = System.Drawing.Color.Red;
                string tbName = tb.Name;
                if (errorValues.Find(s => s == tbName) == null)
                    errorValues.Add(tb.Name);
            }
            return bOk;
        }

        /// <summary>
        /// Packs check states into a mask, item j into bit j; with items 0 and 2 checked the result
        /// is 5. Indeterminate items count as unchecked. After 32 shifts the mask is 0, so items
        /// past the 32nd add nothing.
        /// </summary>
        uint GetChkLstBox(CheckedListBox chkLstBox)
        {
            uint iMask = 1;
            uint iFlags = 0;
            for (int j = 0; j < chkLstBox.Items.Count; j++)
            {
                if (chkLstBox.GetItemCheckState(j) == CheckState.Checked)
                    iFlags |= iMask;
                iMask <<= 1;
            }
            return iFlags;
        }

        /// <summary>
        /// Inverse of GetChkLstBox: every item is set from its bit, checked or unchecked, so value
        /// 5 on a four-item list checks items 0 and 2 and clears items 1 and 3. Bits above the item
        /// count are ignored.
        /// </summary>
        void SetChkLstBox(ref CheckedListBox chkLstBox, uint value)
        {
            uint iMask = 1;
            for (int j = 0; j < chkLstBox.Items.Count; j++)
            {
                if ((value & iMask) != 0)
                    chkLstBox.SetItemCheckState(j, CheckState.Checked);
                else
                    chkLstBox.SetItemCheckState(j, CheckState.Unchecked);
                iMask <<= 1;
            }
        }

        /// <summary>
        /// Square-root relation with the sign kept: kFactor times the root of |deltaP|, negated for
        /// negative input, so deltaP -4 with kFactor 2 gives -4. Taking the absolute value first
        /// avoids the NaN that Math.Sqrt returns for negative numbers.
        /// </summary>
        float DeltaPtoRad(float deltaP, float kFactor)
        {
            float erg = kFactor * Convert.ToSingle(Math.Sqrt(Math.Abs(deltaP)));
            if (deltaP < 0) erg *= -1;
            return erg;
        }

        /// <summary>
        /// Language.UnitD always follows the combo box; while autoUpdate is set, the device unit
        /// and the full refresh are skipped.
        /// </summary>
        private void cbUnitD_SelectedIndexChanged(object sender, EventArgs e)
        {
            Language.UnitD = cbUnitD.SelectedIndex;
            if (!autoUpdate)
            {
                Device.parameter.user.unit = (ushort)cbUnitD.SelectedIndex;
                refreshAll();
            }
        }

        /// <summary>
        /// Parses the low end of the scale in user units, divided by Language.ScaleD. Limits of
        /// ±1.2 times teach.range in device units apply only when deviceDataPresent is set; a range
        /// of 100, for example, allows -120 to 120.
        /// </summary>
        private void tbScalL_TextChanged(object sender, EventArgs e)
        {
            float temp = 0;
            if (CheckCopyFloatValue(ref tbScalL, Language.ScaleD, 
                deviceDataPresent,
                1.2 * Device.parameter.teach.range * (-1), 
                1.2 * Device.parameter.teach.range,
                ref temp))
            {
                // A low end equal to the stored high end is rejected, and with bit 524288 of
                // configFlagsUser set it must also lie below the high end. A rejected value is
                // marked red and listed, but pDiffScale_0 is not stored.
                if ((temp == Device.parameter.user.pDiffScale_19)
                    || (((Device.parameter.user.configFlagsUser & 524288) != 0)
                    && (temp > Device.parameter.user.pDiffScale_19)))
                {
                    tbScalL.BackColor = System.Drawing.Color.Red;
                    if (errorValues.Find(s => s == tbScalL.Name) == null)
                        errorValues.Add(tbScalL.Name);
                }
                else
                {
                    Device.parameter.user.pDiffScale_0 = temp;
                    if (!autoUpdate)
                    {
                        // Dependent views follow the new end point. The chart is redrawn only when
                        // errorValues holds no "RadListValue" entry and bit 524288 is set.
                        RefreshPTCList();
                        dgvRadListCheckRefresh();
                        if (errorValues.Find(s => s == "RadListValue") == null)
                            if ((Device.parameter.user.configFlagsUser & 524288) != 0)
                                refreshChartRad();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of tbScalL_TextChanged for the high end pDiffScale_19, which
        /// dgvRadListCheckRefresh never writes.
        /// </summary>
        private void tbScalH_TextChanged(object sender, EventArgs e)
        {
            float temp = 0;
            if (CheckCopyFloatValue(ref tbScalH, Language.ScaleD, 
                deviceDataPresent, 
                1.2 * Device.parameter.teach.range * (-1), 
                1.2 * Device.parameter.teach.range,
                ref temp))
            {
                // With bit 524288 set the high end must exceed pDiffScale_0; equal ends are
                // rejected either way.
                if ((temp == Device.parameter.user.pDiffScale_0)
                    || (((Device.parameter.user.configFlagsUser & 524288) != 0)
                    && (temp < Device.parameter.user.pDiffScale_0)))
                {
                    tbScalH.BackColor = System.Drawing.Color.Red;
                    if (errorValues.Find(s => s == tbScalH.Name) == null)
                        errorValues.Add(tbScalH.Name);
                }
                else
                {
                    Device.parameter.user.pDiffScale_19 = temp;
                    if (!autoUpdate)
                    {
                        RefreshPTCList();
                        dgvRadListCheckRefresh();
                        if (errorValues.Find(s => s == "RadListValue") == null)
                            if ((Device.parameter.user.configFlagsUser & 524288) != 0)
                                refreshChartRad();
                    }
                }
            }
        }

        /// <summary>
        /// The check box enables gbUOut and keeps the outputU bit of configFlagsUser in step with
        /// it.
        /// </summary>
        private void cbUOut_CheckedChanged(object sender, EventArgs e)
        {
            gbUOut.Enabled = cbUOut.Checked;
            if (cbUOut.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputU;
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputU;
            }
        }

        /// <summary>
        /// CheckedChanged fires for the radio button losing its check as well as for the one
        /// gaining it, so each handler acts only when its own button becomes checked. Here
        /// outputUsRad is cleared, and rbUOutRad_CheckedChanged sets it.
        /// </summary>
        private void rbUOutD_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUOutD.Checked)
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputUsRad;
            }
        }

        private void rbUOutRad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUOutRad.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputUsRad;
            }
        }

        /// <summary>
        /// rbUOut010 clears outputUsFromD and rbUOut210 sets it, with the same checked-only guard.
        /// </summary>
        private void rbUOut010_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUOut010.Checked)
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputUsFromD;
            }
        }

        private void rbUOut210_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUOut210.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputUsFromD;
            }
        }

        /// <summary>
        /// Follows the pattern of cbUOut_CheckedChanged for gbIOut and the outputI bit.
        /// </summary>
        private void cbIOut_CheckedChanged(object sender, EventArgs e)
        {
            gbIOut.Enabled = cbIOut.Checked;
            if (cbIOut.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputI;
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputI;
            }
        }

        /// <summary>
        /// The D and Rad choices both clear outputIPTC and re-enable gbIOut0420, which the PTC
        /// choice disables; they differ only in outputIsRad.
        /// </summary>
        private void rbIOutD_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIOutD.Checked)
            {
                gbIOut0420.Enabled = true;
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputIsRad;
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputIPTC;
            }
        }

        private void rbIOutRad_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIOutRad.Checked)
            {
                gbIOut0420.Enabled = true;
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputIPTC;
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputIsRad;
            }
        }

        /// <summary>
        /// Clears outputIsRad, sets outputIPTC, then checks the range radio button that matches bit
        /// 64 of configFlagsUser. That assignment runs the handler of rbIOut420 or rbIOut020, which
        /// rewrites outputI420, before gbIOut0420 is disabled so the range cannot be changed by
        /// hand while this source is chosen.
        /// </summary>
        private void rbIOutPTCTempSensor_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIOutPTCTempSensor.Checked)
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputIsRad;
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputIPTC;
                if ((Device.parameter.user.configFlagsUser & 64u) == 64u)
                    rbIOut420.Checked = true;
                else
                    rbIOut020.Checked = true;
                gbIOut0420.Enabled = false;
            }
        }

        /// <summary>
        /// rbIOut020 clears outputI420 and rbIOut420_CheckedChanged sets it; both also run when
        /// rbIOutPTCTempSensor_CheckedChanged checks them in code.
        /// </summary>
        private void rbIOut020_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIOut020.Checked)
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.outputI420;
            }
        }

        private void rbIOut420_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIOut420.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.outputI420;
            }
        }

        /// <summary>
        /// Toggles the whole Rad feature: enables its group and the Rad radio buttons, shows or
        /// collapses the second panel of scIstwerte, and sets or clears the unitRad bit.
        /// </summary>
        private void cbRad_CheckedChanged(object sender, EventArgs e)
        {
            gbRad.Enabled = cbRad.Checked;
            rbUOutRad.Enabled = cbRad.Checked;
            rbRelay1UnitRad.Enabled = cbRad.Checked;
            rbRelay2UnitRad.Enabled = cbRad.Checked;
            rbIOutRad.Enabled = cbRad.Checked;
            scIstwerte.Panel2Collapsed = !cbRad.Checked;
            if (cbRad.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.unitRad;
                // Outside autoUpdate, the low end is reset to 0 and both outputs switch to Rad.
                // These assignments run the matching TextChanged and CheckedChanged handlers,
                // which write the device flags.
                if (!autoUpdate)
                {
                    tbScalL.Text = "0";
                    rbUOutRad.Checked = true;
                    rbIOutRad.Checked = true;
                }
                // Runs even during autoUpdate: a high end of zero or below is replaced by the
                // teach range in unrounded user units, which tbScalH_TextChanged then validates
                // and stores.
                if (Device.parameter.user.pDiffScale_19 <= 0)
                tbScalH.Text = ScaleToUserD((double)Device.parameter.teach.range).ToString();
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.unitRad;
                // Switching Rad off also unchecks PT compensation. Outside autoUpdate, the outputs
                // and both relays return to their D choices.
                cbPTComp.Checked = false;
                if (!autoUpdate)
                {
                    rbUOutD.Checked = true;
                    rbIOutD.Checked = true;
                    rbRelay1UnitD.Checked = true;
                    rbRelay2UnitD.Checked = true;
                }
            }
            // These refreshes run in both directions because the ordering rule in
            // dgvRadListCheckRefresh depends on the unitRad bit.
            RefreshPTCList();
            dgvRadListCheckRefresh();
            RefreshObjects(this);
        }

        /// <summary>
        /// Language.UnitRad is one flat index across three name lists laid end to end. With
        /// namesUnitVS of length 2 and namesUnitMF of length 3, index 1 under rbRadSG gives 2 + 3 +
        /// 1 = 6.
        /// </summary>
        private void cbUnitRad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rbRadVS.Checked)
                Language.UnitRad = cbUnitRad.SelectedIndex;
            else if (rbRadMF.Checked)
                Language.UnitRad = cbUnitRad.SelectedIndex + Language.namesUnitVS.Length;
            else if (rbRadSG.Checked)
                Language.UnitRad = cbUnitRad.SelectedIndex + Language.namesUnitVS.Length + Language.namesUnitMF.Length;
            if (!autoUpdate)
            {
                // The device value is the group's base constant from cfgStsUsr plus the combo
                // index.
                if (rbRadVS.Checked) Device.parameter.user.unitRad  = (ushort)((int)cfgStsUsr.unitRadLiquid + cbUnitRad.SelectedIndex);
                else if (rbRadMF.Checked) Device.parameter.user.unitRad = (ushort)((int)cfgStsUsr.unitRadGaseous + cbUnitRad.SelectedIndex);
                else if (rbRadSG.Checked) Device.parameter.user.unitRad = (ushort)((int)cfgStsUsr.unitRadSteam + cbUnitRad.SelectedIndex);
                // PT compensation can be chosen only when unitRad shares bits with unitRadLiquid
                // and the teach flags include ptCompensation.
                if (((Device.parameter.user.unitRad & (int)cfgStsUsr.unitRadLiquid) != 0)
                    && ((Device.parameter.teach.configFlags & (uint)cfgStsTch.ptCompensation) != 0))
                    cbPTComp.Enabled = true;
                else
                    cbPTComp.Enabled = false;
                refreshAll();
            }
        }

        /// <summary>
        /// Switches the UI to the k-factor method: its fields on, the point grid and count off, and
        /// any grid selection dropped. The radList flag is cleared by rbRadList_CheckedChanged when
        /// that button loses its check, not here.
        /// </summary>
        private void rbRadKFactor_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRadKFactor.Checked)
            {
                tbRadKFactor.Enabled = true;
                lRadScal.Enabled = true;
                tbRadScalD.Enabled = true;
                tbRadScalRad.Enabled = true;
                lRadPfeile.Enabled = true;
                lRadScalD.Enabled = true;
                lRadScalRad.Enabled = true;
                dgvPTCList.Enabled = false;
                nudRadList.Enabled = false;
                if (dgvPTCList.SelectedCells.Count != 0)
                    dgvPTCList.SelectedCells[0].Selected = false;
                cbPTComp.Enabled = ((Device.parameter.user.unitRad & (int)cfgStsUsr.unitRadLiquid) != 0)
                    && ((Device.parameter.teach.configFlags & (uint)cfgStsTch.ptCompensation) != 0);
                if (!autoUpdate)
                {
                    refreshAll();
                }
            }
        }

        /// <summary>
        /// Accepts 0 to 1e16, but zero is skipped silently: not stored and not marked red.
        /// refreshChartRad runs whenever a value is stored, even during autoUpdate.
        /// </summary>
        private void tbRadKFactor_TextChanged(object sender, EventArgs e)
        {
            float temp = 0;
            if (CheckCopyFloatValue(ref tbRadKFactor, 1, true, 0, 1e16, ref temp))
            {
                if (temp != 0)
                {
                    Device.parameter.user.kFactor = temp;
                    refreshChartRad();
                    if (!autoUpdate)
                    {
                        refreshAll();
                    }
                }
            }
        }

        /// <summary>
        /// Derives the k-factor from one example pair as k = rad / sqrt(d), with d converted to
        /// device units; d 4 and rad 10 with ScaleD 1 give 5. The lower limit 1e-9 keeps the root
        /// above zero. The &amp;&amp; stops after an invalid d, so tbRadScalRad is then neither
        /// parsed nor coloured.
        /// </summary>
        private void tbRadScal_TextChanged(object sender, EventArgs e)
        {
            float tempD = 0;
            float tempRad = 0;
            if (   CheckCopyFloatValue(ref tbRadScalD, 1, true, 1e-9, 9.999999999e9, ref tempD)
                && CheckCopyFloatValue(ref tbRadScalRad, 1, false, 0, 0, ref tempRad))
            {
                // The result is written as text, so tbRadKFactor_TextChanged parses it and stores
                // it as kFactor. This is the inverse of DeltaPtoRad.
                tbRadKFactor.Text = (tempRad / Math.Sqrt(ScaleToDeviceD(tempD))).ToString("");
                if (!autoUpdate)
                    refreshAll();
            }
        }

        /// <summary>
        /// Sets radList and swaps the enabled controls the opposite way to
        /// rbRadKFactor_CheckedChanged; the else branch clears radList whenever this button loses
        /// its check.
        /// </summary>
        private void rbRadList_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRadList.Checked)
            {
                Device.parameter.user.configFlagsUser |= (uint)cfgStsUsr.radList;
                tbRadKFactor.Enabled = false;
                lRadScal.Enabled = false;
                tbRadScalD.Enabled = false;
                tbRadScalRad.Enabled = false;
                lRadPfeile.Enabled = false;
                lRadScalD.Enabled = false;
                lRadScalRad.Enabled = false;
                dgvPTCList.Enabled = true;
                nudRadList.Enabled = true;
                if (!autoUpdate)
                {
                    dgvRadListCheckRefresh();
                    refreshChartRad();
                }
            }
            else
            {
                Device.parameter.user.configFlagsUser &= ~(uint)cfgStsUsr.radList;
            }
        }

        /// <summary>
        /// Resizes PTCList to nudRadList.Value rows and stores the count as a byte in
        /// radListValuesCnt.
        /// </summary>
        private void nudRadList_ValueChanged(object sender, EventArgs e)
        {
            if (!autoUpdate)
            {
                Device.parameter.user.radListValuesCnt = Convert.ToByte(nudRadList.Value);
                // New rows start at 0/0 and are inserted so the last row stays last: before it
                // when nothing or the last row is selected, otherwise just after the selection.
                // Each new pressure cell is selected and opened for editing. Example: three rows,
                // no selection, target 5; the inserts land at index 2, then 3.
                while (PTCList.Rows.Count < nudRadList.Value)
                {
                    DataRow newRow = PTCList.NewRow();
                    newRow[0] = (float)0;
                    newRow[1] = (float)0;
                    if (dgvPTCList.SelectedCells.Count == 0)
                    {
                        PTCList.Rows.InsertAt(newRow, PTCList.Rows.Count - 1);
                        dgvPTCList.Rows[PTCList.Rows.Count - 2].Cells[0].Selected = true;
                        dgvPTCList.BeginEdit(true);
                    }
                    else
                    {
                        if (dgvPTCList.SelectedCells[0].RowIndex == PTCList.Rows.Count - 1)
                        {
                            PTCList.Rows.InsertAt(newRow, PTCList.Rows.Count - 1);
                            dgvPTCList.Rows[PTCList.Rows.Count - 2].Cells[0].Selected = true;
                            dgvPTCList.BeginEdit(true);
                        }
                        else
                        {
                            PTCList.Rows.InsertAt(newRow, dgvPTCList.SelectedCells[0].RowIndex + 1);
                            dgvPTCList.Rows[dgvPTCList.SelectedCells[0].RowIndex + 1].Cells[0].Selected = true;
                            dgvPTCList.BeginEdit(true);
                        }
                    }
                }
                // With three or more rows, removal spares both end rows. With nothing or the last
                // row selected it removes the second-to-last row, with the first row selected it
                // removes row 1, and otherwise it removes the selected row.
                while (PTCList.Rows.Count > nudRadList.Value)
                {
                    if (dgvPTCList.SelectedCells.Count == 0)
                    {
                        PTCList.Rows.RemoveAt(PTCList.Rows.Count - 2);
                    }
                    else
                    {
                        if (dgvPTCList.SelectedCells[0].RowIndex == 0)
                            PTCList.Rows.RemoveAt(1);
                        else if (dgvPTCList.SelectedCells[0].RowIndex == PTCList.Rows.Count - 1)
                            PTCList.Rows.RemoveAt(PTCList.Rows.Count - 2);
                        else
                            PTCList.Rows.RemoveAt(dgvPTCList.SelectedCells[0].RowIndex);
                    }
                }
                // Mono's DataGridView leaves the lock and grey of a former last row at its index:
                // free the inner pressure cells; dgvPTCList_CellPainting locks the ends anew.
                for (int i = 1; i < dgvPTCList.Rows.Count - 1; i++)
                {
                    dgvPTCList.Rows[i].Cells[0].ReadOnly = false;
                    dgvPTCList.Rows[i].Cells[0].Style.BackColor = Color.Empty;
                    dgvPTCList.Rows[i].Cells[0].Style.ForeColor = Color.Empty;
                }
                // Revalidates the resized list and, if it is consistent, writes it to the device.
                dgvRadListCheckRefresh();
            }
        }

        /// <summary>
        /// Every cell edit revalidates the whole list.
        /// </summary>
        private void dgvPTCList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            dgvRadListCheckRefresh();
        }

        /// <summary>
        /// Validates the point table and, when it passes, writes it as 20 device points: row 0 to
        /// index 0, inner rows to indices 1 onward, and the last row always to index 19. With five
        /// rows, indices 0 to 3 come from rows 0 to 3, index 19 from row 4, and indices 4 to 18
        /// stay 0. The high end pDiffScale_19 is left to tbScalH_TextChanged.
        /// </summary>
        private void dgvRadListCheckRefresh()
        {
            bool fehler = false;
            float[] fPDiff = new float[20];
            float[] fSens = new float[20];
            double doub;
            // Ordering is enforced only when both unitRad and radList are set. When pDiffScale_0 <
            // pDiffScale_19 each column must rise strictly down the rows, when it is greater each
            // must fall strictly, and with equal ends no order is checked.
            bool mflSenkend = ((Device.parameter.user.configFlagsUser & (uint)cfgStsUsr.unitRad) != 0)
                && ((Device.parameter.user.configFlagsUser & (uint)cfgStsUsr.radList) != 0)
                && (Device.parameter.user.pDiffScale_0 < Device.parameter.user.pDiffScale_19);

            bool mflSteigend = ((Device.parameter.user.configFlagsUser & (uint)cfgStsUsr.unitRad) != 0)
                && ((Device.parameter.user.configFlagsUser & (uint)cfgStsUsr.radList) != 0)
                && (Device.parameter.user.pDiffScale_0 > Device.parameter.user.pDiffScale_19);
            // This pass only sets red marks on cells that cannot convert to a number; it clears
            // none.
            for (int i = 0; i < PTCList.Rows.Count; i++)
            {
                try
                {
                    doub = Convert.ToDouble(PTCList.Rows[i][0]);
                }
                catch
                {
                    dgvPTCList.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                    fehler = true;
                }
                try
                {
                    doub = Convert.ToDouble(PTCList.Rows[i][1]);
                }
                catch
                {
                    dgvPTCList.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    fehler = true;
                }
            }
            if (!fehler)
            {
                // The (float) casts unbox the cell values, so the cells must hold float objects,
                // as the rows created in nudRadList_ValueChanged do.
                fPDiff[0] = (float)PTCList.Rows[0][0];
                fSens[0] = (float)PTCList.Rows[0][1];
                // Each inner row is compared with the row before it. A failing cell turns red and
                // its value is not copied, and fehler then blocks the device write.
                for (int i = 1; i < PTCList.Rows.Count - 1; ++i)
                {
                    if ((mflSenkend && (float)PTCList.Rows[i - 1][0] >= (float)PTCList.Rows[i][0])
                        || (mflSteigend && (float)PTCList.Rows[i - 1][0] <= (float)PTCList.Rows[i][0]))
                    {
                        dgvPTCList.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                        fehler = true;
                    }
                    else
                    {
                        dgvPTCList.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Empty;
                        fPDiff[i] = (float)PTCList.Rows[i][0];
                    }
                    if ((mflSenkend && (float)PTCList.Rows[i - 1][1] >= (float)PTCList.Rows[i][1])
                        || (mflSteigend && (float)PTCList.Rows[i - 1][1] <= (float)PTCList.Rows[i][1]))
                    {
                        dgvPTCList.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                        fehler = true;
                    }
                    else
                    {
                        dgvPTCList.Rows[i].Cells[1].Style.BackColor = System.Drawing.Color.Empty;
                        fSens[i] = (float)PTCList.Rows[i][1];
                    }
                }
                
                // The last pair is checked separately because the last row maps to index 19. Its
                // sensor value is compared only when the pressure step passed, and index 19 is
                // filled only when both pass.
                if ((mflSenkend && (float)PTCList.Rows[PTCList.Rows.Count - 2][0]
                    >= (float)PTCList.Rows[PTCList.Rows.Count - 1][0])
                    || (mflSteigend && (float)PTCList.Rows[PTCList.Rows.Count - 2][0]
                    <= (float)PTCList.Rows[PTCList.Rows.Count - 1][0]))
                {
                    dgvPTCList.Rows[PTCList.Rows.Count - 2].Cells[0].Style.BackColor = System.Drawing.Color.Red;
                    fehler = true;
                }
                else
                {
                    if ((mflSenkend && (float)PTCList.Rows[PTCList.Rows.Count - 2][1]
                    >= (float)PTCList.Rows[PTCList.Rows.Count - 1][1])
                        || (mflSteigend && (float)PTCList.Rows[PTCList.Rows.Count - 2][1]
                        <= (float)PTCList.Rows[PTCList.Rows.Count - 1][1]))
                    {
                        dgvPTCList.Rows[PTCList.Rows.Count - 1].Cells[1].Style.BackColor = System.Drawing.Color.Red;
                        fehler = true;
                    }
                    else
                    {
                        dgvPTCList.Rows[PTCList.Rows.Count - 1].Cells[1].Style.BackColor = System.Drawing.Color.Empty;
                        fPDiff[fPDiff.Length - 1] = (float)PTCList.Rows[PTCList.Rows.Count - 1][0];
                        fSens[fPDiff.Length - 1] = (float)PTCList.Rows[PTCList.Rows.Count - 1][1];
                    }
                }
            }
            if (!fehler)
            {
                // Values go back to device units, and pDiffScale_0 is overwritten from row 0, so
                // the list's first pressure becomes the low end.
                Device.parameter.user.pDiffScale_0 = ScaleToDeviceD(fPDiff[0]);
                Device.parameter.user.pDiffScale_1 = ScaleToDeviceD(fPDiff[1]);
                Device.parameter.user.pDiffScale_2 = ScaleToDeviceD(fPDiff[2]);
                Device.parameter.user.pDiffScale_3 = ScaleToDeviceD(fPDiff[3]);
                Device.parameter.user.pDiffScale_4 = ScaleToDeviceD(fPDiff[4]);
                Device.parameter.user.pDiffScale_5 = ScaleToDeviceD(fPDiff[5]);
                Device.parameter.user.pDiffScale_6 = ScaleToDeviceD(fPDiff[6]);
                Device.parameter.user.pDiffScale_7 = ScaleToDeviceD(fPDiff[7]);
                Device.parameter.user.pDiffScale_8 = ScaleToDeviceD(fPDiff[8]);
                Device.parameter.user.pDiffScale_9 = ScaleToDeviceD(fPDiff[9]);
                Device.parameter.user.pDiffScale_10 = ScaleToDeviceD(fPDiff[10]);
                Device.parameter.user.pDiffScale_11 = ScaleToDeviceD(fPDiff[11]);
                Device.parameter.user.pDiffScale_12 = ScaleToDeviceD(fPDiff[12]);
                Device.parameter.user.pDiffScale_13 = ScaleToDeviceD(fPDiff[13]);
                Device.parameter.user.pDiffScale_14 = ScaleToDeviceD(fPDiff[14]);
                Device.parameter.user.pDiffScale_15 = ScaleToDeviceD(fPDiff[15]);
                Device.parameter.user.pDiffScale_16 = ScaleToDeviceD(fPDiff[16]);
                Device.parameter.user.pDiffScale_17 = ScaleToDeviceD(fPDiff[17]);
                Device.parameter.user.pDiffScale_18 = ScaleToDeviceD(fPDiff[18]);

                Device.parameter.user.radScale_0 = ScaleToDeviceRad(fSens[0]);
                Device.parameter.user.radScale_1 = ScaleToDeviceRad(fSens[1]);
                Device.parameter.user.radScale_2 = ScaleToDeviceRad(fSens[2]);
                Device.parameter.user.radScale_3 = ScaleToDeviceRad(fSens[3]);
                Device.parameter.user.radScale_4 = ScaleToDeviceRad(fSens[4]);
                Device.parameter.user.radScale_5 = ScaleToDeviceRad(fSens[5]);
                Device.parameter.user.radScale_6 = ScaleToDeviceRad(fSens[6]);
                Device.parameter.user.radScale_7 = ScaleToDeviceRad(fSens[7]);
                Device.parameter.user.radScale_8 = ScaleToDeviceRad(fSens[8]);
                Device.parameter.user.radScale_9 = ScaleToDeviceRad(fSens[9]);
                Device.parameter.user.radScale_10 = ScaleToDeviceRad(fSens[10]);
                Device.parameter.user.radScale_11 = ScaleToDeviceRad(fSens[11]);
                Device.parameter.user.radScale_12 = ScaleToDeviceRad(fSens[12]);
                Device.parameter.user.radScale_13 = ScaleToDeviceRad(fSens[13]);
                Device.parameter.user.radScale_14 = ScaleToDeviceRad(fSens[14]);
                Device.parameter.user.radScale_15 = ScaleToDeviceRad(fSens[15]);
                Device.parameter.user.radScale_16 = ScaleToDeviceRad(fSens[16]);
                Device.parameter.user.radScale_17 = ScaleToDeviceRad(fSens[17]);
                Device.parameter.user.radScale_18 = ScaleToDeviceRad(fSens[18]);
                Device.parameter.user.radScale_19 = ScaleToDeviceRad(fSens[19]);
                refreshChartRad();
                if (!autoUpdate)
                    refreshAll();
                // Clearing "RadListValue" lets tbScalL_TextChanged and tbScalH_TextChanged redraw
                // the chart again; on failure the key is added once.
                errorValues.Remove("RadListValue");
            }
            else
            {
                if (errorValues.Find(s => s == "RadListValue") == null)
                    errorValues.Add("RadListValue");
            }
        }
	}
}
