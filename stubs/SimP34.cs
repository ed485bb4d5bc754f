// Stand-in for the P34 transmitter itself, which is not here: answers every frame of clsDataLayer's
// protocol from parameter groups held in memory. The HID and WMI stand-ins reach it through SimP34.Device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace P34
{
    internal class SimP34
    {
        public static readonly SimP34 Device = new SimP34();

        /// <summary>
        /// Whether the simulated P34 is plugged in; the HID and WMI searches honour it. It is
        /// unplugged while the file named by P34_SIM_UNPLUGGED exists.
        /// </summary>
        public static bool Attached
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("P34_SIM_UNPLUGGED");
                return string.IsNullOrEmpty(file) || !System.IO.File.Exists(file);
            }
        }

        public const string DevicePath = @"\\?\hid#vid_0483&pid_a13c#sim#{4d1e55b2-f16f-11cf-88cb-001111000030}";

        public readonly clsTeachParameter Teach = new clsTeachParameter();
        public readonly clsUserParameter User = new clsUserParameter();
        public readonly clsUserParameter UserDefault = new clsUserParameter();
        public readonly clsLogParameter Log = new clsLogParameter();
        /// <summary>Group images as last saved by SAVE_PAR, by group number.</summary>
        public readonly Dictionary<byte, byte[]> Flash = new Dictionary<byte, byte[]>();

        public float ZeroOffset;
        public bool ValveOff;
        public uint UOutTeachValue, IOutTeachValue;

        private readonly Stopwatch running = Stopwatch.StartNew();
        private readonly object sync = new object();
        private byte[] pending;

        public SimP34()
        {
            Teach.range = 1000; Teach.serNo = 1234; Teach.dateCode = 2312; Teach.varNo = 10203; Teach.configFlags = 7;
            float range = Teach.range;
            UserDefault.unit = 3;
            UserDefault.kFactor = 1;
            UserDefault.pDiffScale_19 = range;
            UserDefault.radScale_19 = UserDefault.kFactor * (float)Math.Sqrt(range);
            UserDefault.filterMs = 100;
            UserDefault.configFlagsUser = 0x80 | 0x200;
            UserDefault.unitRad = 4096;
            UserDefault.radListValuesCnt = 2;
            UserDefault.extTemperatureScale_20 = 100;
            UserDefault.radNormT = 273.15f;
            UserDefault.radNormPAbs = 101325;
            UserDefault.warnLevel_R1 = UserDefault.warnLevel_R2 = 0.5f * range;
            UserDefault.warnHyst_R1 = UserDefault.warnHyst_R2 = 0.05f * range;
            clsDataLayer.FromBytes(User, clsDataLayer.ToBytes(UserDefault));
            Log.counterError = 19;   // the first error lands at index 0
            for (byte g = clsDataLayer.GROUP_TEACH; g <= clsDataLayer.GROUP_USER_DEFAULT; g++)
                Flash[g] = clsDataLayer.ToBytes(Group(g));
        }

        /// <summary>Takes a 64-byte frame from the host; its answer waits for TakeAnswer.</summary>
        public void Receive(byte[] frame)
        {
            lock (sync) pending = Answer(frame);
        }

        /// <summary>The pending answer (64 bytes), or null; each answer is given once.</summary>
        public byte[] TakeAnswer()
        {
            lock (sync) { byte[] a = pending; pending = null; return a; }
        }

        public void Flush()
        {
            lock (sync) pending = null;
        }

        private object Group(byte g)
        {
            switch (g)
            {
                case clsDataLayer.GROUP_TEACH: return Teach;
                case clsDataLayer.GROUP_USER: return User;
                case clsDataLayer.GROUP_LOG: return Log;
                case clsDataLayer.GROUP_USER_DEFAULT: return UserDefault;
                default: return null;
            }
        }

        private static float RawPressure()
        {
            float pa;
            string text = Environment.GetEnvironmentVariable("P34_SIM_PA");
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out pa) ? pa : 250f;
        }

        private byte[] Answer(byte[] frame)
        {
            Log.operatingTimeSec = (uint)running.Elapsed.TotalSeconds;
            if (!clsDataLayer.CheckFrame(frame, frame[clsRS232.SERIAL_DATA_CMD]))
                return Error(frame, 1);
            int length = frame[clsRS232.SERIAL_DATA_LENGTH];
            byte[] data = new byte[length];
            Array.Copy(frame, clsRS232.SERIAL_DATA_DATA, data, 0, length);
            byte arg1 = frame[2], arg2 = frame[3];

            switch (frame[clsRS232.SERIAL_DATA_CMD])
            {
                case clsDataLayer.CMD_READ_PAR:
                case clsDataLayer.CMD_WRITE_PAR:
                {
                    object group = Group(arg1);
                    if (group == null) return Error(frame, 3);
                    bool read = frame[clsRS232.SERIAL_DATA_CMD] == clsDataLayer.CMD_READ_PAR;
                    if (read && group == Log && arg2 == 0) Log.counter++;
                    byte[] image = clsDataLayer.ToBytes(group);
                    int offset = arg2 * clsRS232.SERIAL_MAX_DATA_SIZE;
                    if (offset >= image.Length) return Error(frame, 3);
                    if (read)
                    {
                        byte[] chunk = new byte[Math.Min(clsRS232.SERIAL_MAX_DATA_SIZE, image.Length - offset)];
                        Array.Copy(image, offset, chunk, 0, chunk.Length);
                        return Reply(frame, chunk);
                    }
                    if (offset + data.Length > image.Length) return Error(frame, 3);
                    data.CopyTo(image, offset);
                    clsDataLayer.FromBytes(group, image);
                    return Reply(frame, null);
                }
                case clsDataLayer.CMD_SAVE_PAR:
                {
                    if (data.Length != 4) return Error(frame, 3);
                    uint mask = BitConverter.ToUInt32(data, 0);
                    for (byte g = clsDataLayer.GROUP_TEACH; g <= clsDataLayer.GROUP_USER_DEFAULT; g++)
                        if ((mask & (1u << g)) != 0) Flash[g] = clsDataLayer.ToBytes(Group(g));
                    return Reply(frame, null);
                }
                case clsDataLayer.CMD_READ_DEFAULT:
                    clsDataLayer.FromBytes(User, clsDataLayer.ToBytes(UserDefault));
                    return Reply(frame, null);
                case clsDataLayer.CMD_GET_VERSION:
                    return Reply(frame, BitConverter.GetBytes((ushort)108));
                case clsDataLayer.CMD_ACT_VALUES:
                {
                    float p = RawPressure() - ZeroOffset;
                    clsActualValues values = new clsActualValues();
                    values.pressureDiffFilter_pa = p;
                    values.pressureDiffFilter_rad = Math.Sign(p) * User.kFactor * (float)Math.Sqrt(Math.Abs(p));
                    values.pressureAbsFilter_pa = 101325f;
                    values.temperatureExt_C = 20f;
                    values.status = (ValveOff ? 1u : 0u) | (p < -Teach.range ? 2u : 0u) | (p > Teach.range ? 4u : 0u);
                    return Reply(frame, clsDataLayer.ToBytes(values));
                }
                case clsDataLayer.CMD_ACT_INTERNAL:
                {
                    clsActualInternalValues values = new clsActualInternalValues();
                    values.pressureDiffRaw_pa = RawPressure();
                    values.zeroOffset_pa = ZeroOffset;
                    values.uOutTeachValue = UOutTeachValue;
                    values.iOutTeachValue = IOutTeachValue;
                    values.valveOff = ValveOff ? 1u : 0u;
                    return Reply(frame, clsDataLayer.ToBytes(values));
                }
                case clsDataLayer.CMD_ZERO:
                    ZeroOffset = RawPressure();
                    return Reply(frame, null);
                case clsDataLayer.CMD_TEACH_PDIFF:
                    if (arg1 > 4) return Error(frame, 3);
                    Teach.teachFlagsP |= 1u << arg1;
                    Log.calibCnt++;
                    return Reply(frame, null);
                case clsDataLayer.CMD_TEACH_UOUT:
                case clsDataLayer.CMD_TEACH_IOUT:
                {
                    if (arg1 > 7 || data.Length != 4) return Error(frame, 3);
                    uint value = BitConverter.ToUInt32(data, 0);
                    if (frame[clsRS232.SERIAL_DATA_CMD] == clsDataLayer.CMD_TEACH_UOUT)
                    {
                        Teach.teachFlagsOther |= 1u << arg1;
                        UOutTeachValue = value;
                    }
                    else
                    {
                        Teach.teachFlagsOther |= 1u << (arg1 + 8);
                        IOutTeachValue = value;
                    }
                    return Reply(frame, null);
                }
                case clsDataLayer.CMD_VALVE_OFF:
                    if (arg1 > 1) return Error(frame, 3);
                    ValveOff = arg1 == 1;
                    return Reply(frame, null);
                default:
                    return Error(frame, 2);
            }
        }

        /// <summary>Answer with the request's command and arguments and the given data.</summary>
        private static byte[] Reply(byte[] request, byte[] data, byte cmd = 0)
        {
            if (data == null) data = new byte[0];
            byte[] answer = new byte[clsRS232.SERIAL_HEADER_SIZE + clsRS232.SERIAL_MAX_DATA_SIZE];
            answer[clsRS232.SERIAL_DATA_LENGTH] = (byte)data.Length;
            answer[clsRS232.SERIAL_DATA_CMD] = cmd != 0 ? cmd : request[clsRS232.SERIAL_DATA_CMD];
            answer[2] = request[2];
            answer[3] = request[3];
            data.CopyTo(answer, clsRS232.SERIAL_DATA_DATA);
            BitConverter.GetBytes(clsDataLayer.Crc(answer)).CopyTo(answer, clsRS232.SERIAL_DATA_CRC);
            return answer;
        }

        /// <summary>CMD_ERROR with the code, which also goes into the log's error ring.</summary>
        private byte[] Error(byte[] request, byte code)
        {
            Log.counterError = (Log.counterError + 1) % 20;
            typeof(clsLogParameter).GetProperty("errorCode_" + Log.counterError).SetValue(Log, (ushort)code);
            typeof(clsLogParameter).GetProperty("errorTime_" + Log.counterError).SetValue(Log, Log.operatingTimeSec);
            return Reply(request, new byte[] { code }, clsDataLayer.CMD_ERROR);
        }
    }
}
