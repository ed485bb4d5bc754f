/*
 * Exchanges framed records over a serial port. ComPortOpen opens the fixed port at 38400 baud and
 * must succeed before sending or receiving. ComPortSendData writes one record, and ComPortGetData
 * polls until the length stated in the reply's own header has arrived. A record is an 8-byte
 * header followed by as many payload bytes as byte 0 states. DeviceReset pulses the DTR and RTS
 * lines. Errors in open, close, send and receive are caught and added to Log with a timestamp;
 * open and close also show them in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace P34
{
    internal class clsRS232
    {
        System.IO.Ports.SerialPort ser_Port = new System.IO.Ports.SerialPort();

        /* Definition des Wire-Protokolls */
        const int SERIAL_RX_TIMEOUT = 300;    /* Zeitueberschreitung beim Empfang eines Datensatzes in 10ms */
        internal const byte SERIAL_HEADER_SIZE = 8;   /* Groesse des Headers eines Datensatzes */
        internal const byte SERIAL_MAX_DATA_SIZE = 56;   /* Groesse der Daten innerhalb eines Datensatzes */
        /// <summary>
        /// Offsets into a record: the count at 0, the command code at 1, the CRC at 4 and the
        /// payload from 8.
        /// </summary>
        internal const byte SERIAL_DATA_LENGTH = 0x00;   /* Byte die die Anzahl der Daten ohne Header enthalten */
        internal const byte SERIAL_DATA_CMD = 0x01;   /* Byte der Befehlscode */
        internal const byte SERIAL_DATA_CRC = 0x04;   /* CRC des Datensatzes */
        internal const byte SERIAL_DATA_DATA = 0x08;   /* Nutzdatenbyte */

        public bool ComPortOpen()
        {
            bool M_Succ = true;
            try
            {
                if (!ser_Port.IsOpen)
                {
                    ser_Port.PortName = "COM4";
                    ser_Port.BaudRate = 38400;
                    ser_Port.Open();
                }
                // Clears bytes left from before, also when the port was already open.
                ser_Port.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                M_Succ = false;
                MessageBox.Show(ex.Message);
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public bool ComPortClose()
        {
            bool M_Succ = true;
            try
            {
                ser_Port.Close();
            }
            catch (Exception ex)
            {
                M_Succ = false;
                MessageBox.Show(ex.Message);
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public bool ComPortGetData(ref byte[] serial_abRxData)
        {
            bool M_Succ = false;
            byte M_Available = 0;
            int M_AnzReaded = 0;
            try
            {
                // Polls every 10 ms; i is reset to 0 after each arrival, so only 300 empty polls
                // in a row end the wait with false.
                for (int i = 0; i < SERIAL_RX_TIMEOUT; i++)
                {
                    System.Threading.Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                    M_Available = (byte)ser_Port.BytesToRead;
                    if (M_Available > 0)
                    {
                        // Appends at offset M_AnzReaded, so the caller's buffer must hold the
                        // whole record, up to 8 + 56 bytes.
                        ser_Port.Read(serial_abRxData, M_AnzReaded, M_Available);
                        M_AnzReaded += M_Available;
                        i = 0;
                        // Byte 0 is read only after some bytes have arrived; with byte 0 = 20 the
                        // record is complete at 28 bytes.
                        if (M_AnzReaded >= (byte)(serial_abRxData[SERIAL_DATA_LENGTH] + SERIAL_HEADER_SIZE)) /* Daten komplett */
                        {
                            M_Succ = true;
                            break;
                        }
                    }
                }
                // Any bytes arriving after a complete record, or after a timeout, are dropped.
                ser_Port.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                M_Succ = false;
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public bool ComPortSendData(ref byte[] serial_abTxData)
        {
            bool M_Succ = true;
            try
            {
                // Clears stale input so a following ComPortGetData sees only the reply to this
                // record.
                ser_Port.DiscardInBuffer();
                // Writes the header plus the count in byte 0, e.g. 8 + 12 = 20 bytes.
                ser_Port.Write(serial_abTxData, 0, (SERIAL_HEADER_SIZE + serial_abTxData[SERIAL_DATA_LENGTH]));
            }
            catch (Exception ex)
            {
                M_Succ = false;
                AddErrorToLog(ex.Message);
            }
            return M_Succ;
        }

        public void DeviceReset(bool BootMode)
        {
            AddInfoToLog("Reset wird durchgeführt...");
            // RTS follows BootMode during a 1 s DTR pulse and a 2 s wait; in boot mode RTS then
            // drops for 1.5 s and rises again before 3 s more.
            ser_Port.RtsEnable = BootMode;
            ser_Port.DtrEnable = true;
            Application.DoEvents(); 
            System.Threading.Thread.Sleep(1000);
            ser_Port.DtrEnable = false;
            Application.DoEvents(); 
            System.Threading.Thread.Sleep(2000);
            if (BootMode)
            {
                ser_Port.RtsEnable = false;
                Application.DoEvents(); 
                System.Threading.Thread.Sleep(1500);
                ser_Port.RtsEnable = BootMode;
                Application.DoEvents(); 
                System.Threading.Thread.Sleep(3000);
            }
        }

        public List<string> Log = new List<string>();

        private void AddToLog(string Text, bool IsError)
        {
            // Timestamps carry ten-thousandths of a second, so entries close together stay
            // ordered.
            Log.Add(DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss:ffff") + ": " + (IsError ? "ERROR: " : "") + Text);
        }

        private void AddInfoToLog(string Text)
        {
            AddToLog(Text, false);
        }

        private void AddErrorToLog(string Text)
        {
            AddToLog(Text, true);
        }
    }
}
