// Stand-in for the device library KSPLIB_NSeries and the spectrometers it drives: no spectrometer is
// attached to these machines, so two simulated devices answer every call. Written from the calls the
// forms make; spectra are computed from the settings (a lamp's emission lines, a dark level and noise).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace N_Series_SDK
{
    public class KSPLIB_NSeries
    {
        public struct _DeviceList
        {
            public int sInterfaceType;                  // 0 USB, 1 TCP/IP
            public string strModel;
            public string strSerial;
            public string strIPAddr;
            public string strCOM;
        }

        public struct _DevInformation
        {
            public short sChannel;
            public short sCCDType;
            public short sTrgMode;
            public string strModel;
            public int iTotPixel;
            public int iRealPixel;
            public int iDummyPixel;
            public int iInttime;
            public int iTimeavg;
            public double[] dWLTable;
        }

        private const short ERR_NO_DEVICE = -1;
        private const short ERR_NOT_OPEN = -2;
        private const short ERR_PARAMETER = -3;
        private const short ERR_FIT = -4;
        private const short ERR_NO_TRIGGER = -99;
        private const short ERR_EMPTY_MEMORY = -113;
        private const short ERR_NO_MORE_DATA = -123;

        private const int EXTERNAL_PULSE_MS = 200;
        private const int SYNC_PULSE_MS = 100;
        private static readonly double[] LampLinesNm = { 404.7, 435.8, 546.1, 696.5, 763.5, 811.5 };

        // The simulated devices, in scan order; the index is the channel that NConnect returns.
        private readonly Device[] devices =
        {
            new Device(0, "SM303N", "SIM-USB-0001", "", "COM3", 0, 10, 2048, new[] { 189.6, 0.4654, -1.0e-5 }),
            new Device(1, "SIM1024N", "SIM-ETH-0002", "127.0.0.20", "5010", 1, 10, 1024, new[] { 349.4, 0.645, -1.0e-5 }),
        };

        private readonly object sync = new object();
        private readonly Random random = new Random();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private List<Device> lastScan = new List<Device>();

        private class Device
        {
            public readonly int InterfaceType, CCDType, DummyPixel, RealPixel;
            public readonly string Model, Serial, IPAddr, COM;
            public readonly double[] Factory;
            public bool Open, AutoDark;
            public double IntTimeUs = 35000;
            public short TimeAvg = 1, TrgMode = 1;
            public int FrameNumber;
            public long LastFrameUs, LastPulse;
            public double[] UserCoeff, UserPixel, UserWL;
            public List<int[]> Memory = new List<int[]>();
            public int MemoryRead, SyncTarget;
            public long SyncStartUs = -1;

            public Device(int interfaceType, string model, string serial, string ipAddr, string com, int ccdType, int dummyPixel, int realPixel, double[] factory)
            {
                InterfaceType = interfaceType; Model = model; Serial = serial; IPAddr = ipAddr; COM = com;
                CCDType = ccdType; DummyPixel = dummyPixel; RealPixel = realPixel; Factory = factory;
            }
        }

        private long NowUs { get { return clock.ElapsedTicks * 1000000 / Stopwatch.Frequency; } }

        public short NScanDevice(short sOption)
        {
            lock (sync)
            {
                lastScan = devices.ToList();
                return (short)lastScan.Count;
            }
        }

        public short NScanDevice_IP(char[] networkID, short startHost, short endHost)
        {
            lock (sync)
            {
                string network = new string(networkID);
                lastScan = devices.Where(d => d.InterfaceType == 1 && Enumerable.Range(startHost, Math.Max(endHost - startHost + 1, 0))
                    .Any(host => d.IPAddr == network + "." + host)).ToList();
                return lastScan.Count == 0 ? ERR_NO_DEVICE : (short)lastScan.Count;
            }
        }

        public short NGetDeviceList(_DeviceList[] list)
        {
            lock (sync)
            {
                int count = Math.Min(list.Length, lastScan.Count);
                for (int i = 0; i < count; i++)
                {
                    Device d = lastScan[i];
                    list[i] = new _DeviceList { sInterfaceType = d.InterfaceType, strModel = d.Model, strSerial = d.Serial, strIPAddr = d.IPAddr, strCOM = d.COM };
                }
                return (short)count;
            }
        }

        public short NConnect(short interfaceType, string address)
        {
            lock (sync)
            {
                for (short channel = 0; channel < devices.Length; channel++)
                {
                    Device d = devices[channel];
                    if (d.InterfaceType == interfaceType && (interfaceType == 0 ? d.COM : d.IPAddr) == address)
                    {
                        d.Open = true;
                        return channel;
                    }
                }
                return ERR_NO_DEVICE;
            }
        }

        public short NGetDevParam(ref _DevInformation info, short channel)
        {
            lock (sync)
            {
                Device d = OpenDevice(channel);
                if (d == null) return ERR_NOT_OPEN;
                info.sChannel = channel;
                info.sCCDType = (short)d.CCDType;
                info.sTrgMode = d.TrgMode;
                info.strModel = d.Model;
                info.iDummyPixel = d.DummyPixel;
                info.iRealPixel = d.RealPixel;
                info.iTotPixel = d.DummyPixel + d.RealPixel;
                info.iInttime = (int)(d.CCDType == 0 ? d.IntTimeUs / 1000 : d.IntTimeUs);
                info.iTimeavg = d.TimeAvg;
                info.dWLTable = new double[d.RealPixel];
                FillTable(info.dWLTable, d.Factory, d.Factory.Length - 1, d);
                return 0;
            }
        }

        public short NDevClose(short channel)
        {
            return Call(channel, d =>
            {
                d.Open = false;
                return 0;
            });
        }

        public string NGetErrorString(short code)
        {
            switch (code)
            {
                case ERR_NO_DEVICE: return "No device found.";
                case ERR_NOT_OPEN: return "The device is not open.";
                case ERR_PARAMETER: return "Invalid parameter.";
                case ERR_FIT: return "Too few points for the polynomial order.";
                case ERR_NO_TRIGGER: return "The external trigger has not come yet.";
                case ERR_EMPTY_MEMORY: return "The user memory is empty.";
                case ERR_NO_MORE_DATA: return "No more measured data in memory.";
                default: return "Unknown error.";
            }
        }

        public short NSetIntTime(int intTimeMs, short channel)
        {
            return NSetDBLIntTime(intTimeMs, channel);
        }

        public short NSetDBLIntTime(double intTimeMs, short channel)
        {
            return Set(channel, d => intTimeMs >= 1, d => d.IntTimeUs = intTimeMs * 1000);
        }

        public short NSetTimeAvg(short timeAvg, short channel)
        {
            return Set(channel, d => timeAvg >= 1, d => d.TimeAvg = timeAvg);
        }

        public short NSetTrgMode(short mode, short channel)
        {
            return Set(channel, d => mode >= 1 && mode <= (d.Model.StartsWith("SM303N") ? 5 : 4), d => { d.TrgMode = mode; d.LastPulse = NowUs / 1000 / EXTERNAL_PULSE_MS; });
        }

        public short NAutoDark(short on, short channel)
        {
            return Set(channel, d => on == 0 || on == 1, d => d.AutoDark = on == 1);
        }

        public short NGetWLTable(double[] table, short channel)
        {
            return Call(channel, d =>
            {
                FillTable(table, d.Factory, d.Factory.Length - 1, d);
                return 0;
            });
        }

        public short NGetWLTable_User(double[] table, short which, short channel)
        {
            return Call(channel, d =>
            {
                if (which == 0)
                {
                    if (d.UserCoeff == null) return ERR_EMPTY_MEMORY;
                    FillTable(table, d.UserCoeff, (short)(d.UserCoeff.Length - 1), d);
                    return 0;
                }
                if (which != 1) return ERR_PARAMETER;
                if (d.UserPixel == null) return ERR_EMPTY_MEMORY;
                short count = (short)d.UserPixel.Length;
                short order = (short)(count == 2 ? 1 : count == 3 ? 2 : 3);
                double[] coef = new double[order + 1];
                short sRet = NPolyFit(d.UserPixel, d.UserWL, count, coef, order);
                if (sRet < 0) return sRet;
                FillTable(table, coef, order, d);
                return 0;
            });
        }

        public short NReadDataEx(int[] data, short channel)
        {
            long pulseUs = -1;
            short sRet = Call(channel, d =>
            {
                if (d.TrgMode == 4)
                {
                    long pulse = NowUs / 1000 / EXTERNAL_PULSE_MS;
                    if (pulse <= d.LastPulse) return ERR_NO_TRIGGER;
                    d.LastPulse = pulse;
                    pulseUs = pulse * EXTERNAL_PULSE_MS * 1000;
                }
                else if (d.TrgMode == 5)
                    pulseUs = (NowUs / 1000 / SYNC_PULSE_MS + 1) * SYNC_PULSE_MS * 1000;
                return 0;
            });
            if (sRet < 0) return sRet;
            // The wait for the next sync pulse is made outside the lock, so the window's thread
            // can go on calling while a worker waits.
            while (pulseUs > NowUs) Thread.Sleep((int)Math.Max(1, (pulseUs - NowUs) / 1000));
            return Call(channel, d =>
            {
                long now = NowUs;
                long trigger = pulseUs < 0 ? now : pulseUs;
                int[] frame = Frame(d, ++d.FrameNumber, (int)(now - trigger), d.LastFrameUs == 0 ? 0 : (int)(trigger - d.LastFrameUs));
                d.LastFrameUs = trigger;
                Array.Copy(frame, data, Math.Min(frame.Length, data.Length));
                return 0;
            });
        }

        public short NStartBurstData(int count, short channel)
        {
            return Call(channel, d =>
            {
                if (count < 1) return ERR_PARAMETER;
                d.SyncStartUs = -1;
                d.MemoryRead = 0;
                d.Memory = Enumerable.Range(1, count).Select(n => Frame(d, n, 0, (int)(d.IntTimeUs * d.TimeAvg))).ToList();
                return 0;
            });
        }

        public short NStartSyncTrgData(int count, short channel)
        {
            return Call(channel, d =>
            {
                if (count < 1) return ERR_PARAMETER;
                d.Memory = new List<int[]>();
                d.MemoryRead = 0;
                d.SyncTarget = count;
                d.SyncStartUs = NowUs;
                return 0;
            });
        }

        public short NStopSyncTrgData(short channel)
        {
            return Call(channel, d =>
            {
                Record(d);
                d.SyncStartUs = -1;
                return 0;
            });
        }

        public short NGetBurstSingleData(int[] data, short channel)
        {
            return Call(channel, d =>
            {
                Record(d);
                if (d.MemoryRead >= d.Memory.Count) return ERR_NO_MORE_DATA;
                int[] frame = d.Memory[d.MemoryRead++];
                Array.Copy(frame, data, Math.Min(frame.Length, data.Length));
                return 0;
            });
        }

        public short NGetBurstData(int count, int[][] list, short channel)
        {
            return Call(channel, d =>
            {
                Record(d);
                int copied = Math.Min(Math.Min(count, list.Length), d.Memory.Count - d.MemoryRead);
                for (int i = 0; i < copied; i++)
                {
                    int[] frame = d.Memory[d.MemoryRead++];
                    Array.Copy(frame, list[i], Math.Min(frame.Length, list[i].Length));
                }
                return (short)copied;
            });
        }

        public short NReadWLCalCoeff_User(double[] coef, ref short order, short channel)
        {
            lock (sync)
            {
                Device d = OpenDevice(channel);
                if (d == null) return ERR_NOT_OPEN;
                if (d.UserCoeff == null) return ERR_EMPTY_MEMORY;
                order = (short)(d.UserCoeff.Length - 1);
                Array.Copy(d.UserCoeff, coef, Math.Min(coef.Length, d.UserCoeff.Length));
                return 0;
            }
        }

        public short NWriteWLCalCoeff_User(double[] coef, short order, short channel)
        {
            return Set(channel, d => order >= 0 && order < coef.Length, d => d.UserCoeff = coef.Take(order + 1).ToArray());
        }

        public short NReadWLCalPoint_User(double[] pixel, double[] wl, ref short count, short channel)
        {
            lock (sync)
            {
                Device d = OpenDevice(channel);
                if (d == null) return ERR_NOT_OPEN;
                if (d.UserPixel == null) return ERR_EMPTY_MEMORY;
                count = (short)d.UserPixel.Length;
                Array.Copy(d.UserPixel, pixel, Math.Min(pixel.Length, count));
                Array.Copy(d.UserWL, wl, Math.Min(wl.Length, count));
                return 0;
            }
        }

        public short NWriteWLCalPoint_User(double[] pixel, double[] wl, short count, short channel)
        {
            return Set(channel, d => count >= 1 && count <= pixel.Length && count <= wl.Length,
                d => { d.UserPixel = pixel.Take(count).ToArray(); d.UserWL = wl.Take(count).ToArray(); });
        }

        /// <summary>
        /// Least-squares polynomial through n points, coefficients ascending. x is scaled to at
        /// most 1 before the normal equations are solved, which keeps them well conditioned.
        /// </summary>
        public short NPolyFit(double[] x, double[] y, short n, double[] coef, short order)
        {
            if (order < 0 || n <= order || n > x.Length || n > y.Length || coef.Length <= order) return ERR_FIT;
            int m = order + 1;
            double scale = Math.Max(x.Take(n).Max(v => Math.Abs(v)), 1e-300);
            double[,] a = new double[m, m + 1];
            for (int k = 0; k < n; k++)
                for (int r = 0; r < m; r++)
                {
                    for (int c = 0; c < m; c++) a[r, c] += Math.Pow(x[k] / scale, r + c);
                    a[r, m] += Math.Pow(x[k] / scale, r) * y[k];
                }
            for (int col = 0; col < m; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < m; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col])) pivot = r;
                if (a[pivot, col] == 0) return ERR_FIT;
                for (int c = 0; c <= m; c++) { double t = a[col, c]; a[col, c] = a[pivot, c]; a[pivot, c] = t; }
                for (int r = 0; r < m; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col] / a[col, col];
                    for (int c = col; c <= m; c++) a[r, c] -= f * a[col, c];
                }
            }
            for (int r = 0; r < m; r++) coef[r] = a[r, m] / a[r, r] / Math.Pow(scale, r);
            return 0;
        }

        public short NPolyCalc(double[] coef, short order, double x, ref double y)
        {
            if (order < 0 || coef.Length <= order) return ERR_PARAMETER;
            y = 0;
            for (int i = order; i >= 0; i--) y = y * x + coef[i];
            return 0;
        }

        private Device OpenDevice(short channel)
        {
            return channel >= 0 && channel < devices.Length && devices[channel].Open ? devices[channel] : null;
        }

        /// <summary>
        /// Runs a call on an open device under the lock.
        /// </summary>
        private short Call(short channel, Func<Device, short> body)
        {
            lock (sync)
            {
                Device d = OpenDevice(channel);
                return d == null ? ERR_NOT_OPEN : body(d);
            }
        }

        private short Set(short channel, Predicate<Device> valid, Action<Device> change)
        {
            return Call(channel, d =>
            {
                if (!valid(d)) return ERR_PARAMETER;
                change(d);
                return 0;
            });
        }

        private void FillTable(double[] table, double[] coef, int order, Device d)
        {
            for (int i = 0; i < Math.Min(table.Length, d.RealPixel); i++)
                NPolyCalc(coef, (short)order, i + 1, ref table[i]);
        }

        /// <summary>
        /// Adds to memory the frames of the sync pulses that have come since NStartSyncTrgData,
        /// up to its count.
        /// </summary>
        private void Record(Device d)
        {
            if (d.SyncStartUs < 0) return;
            long pulses = Math.Min(d.SyncTarget, (NowUs - d.SyncStartUs) / 1000 / SYNC_PULSE_MS);
            while (d.Memory.Count < pulses)
                d.Memory.Add(Frame(d, d.Memory.Count + 1, 0, SYNC_PULSE_MS * 1000));
            if (d.Memory.Count == d.SyncTarget) d.SyncStartUs = -1;
        }

        /// <summary>
        /// One frame of iTotPixel values: elements 0-2 carry the frame number, the exposure delay
        /// and the trigger interval (µs); real pixel i stands at DummyPixel + i.
        /// </summary>
        private int[] Frame(Device d, int number, int delayUs, int intervalUs)
        {
            int[] frame = new int[d.DummyPixel + d.RealPixel];
            frame[0] = number;
            frame[1] = delayUs;
            frame[2] = intervalUs;
            double intTimeMs = d.IntTimeUs / 1000;
            for (int i = 0; i < d.RealPixel; i++)
            {
                double wl = 0;
                NPolyCalc(d.Factory, (short)(d.Factory.Length - 1), i + 1, ref wl);
                double signal = LampLinesNm.Sum(line => 600 * Math.Exp(-Math.Pow((wl - line) / 1.5, 2) / 2)) * intTimeMs;
                double noise = (random.NextDouble() + random.NextDouble() + random.NextDouble() - 1.5) * 40 / Math.Sqrt(d.TimeAvg);
                frame[d.DummyPixel + i] = (int)Math.Max(0, Math.Min(65535, signal + (d.AutoDark ? 0 : 1500) + noise));
            }
            return frame;
        }
    }
}
