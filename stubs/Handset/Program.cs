/* Stand-in for the download tool (CP2102 USB-serial adapter, USB\Vid_10c4&Pid_8215&Mi_00) with a 300/400 DECT
   handset on it: a pseudo-terminal linked as /dev/ttyUSB<n> and registered as Windows registers the tool's
   port, answering the handset boot loader's serial protocol (the one SerialLinkManager speaks) from an EEPROM
   image (1 KB) and a code flash image (0x80000-0xFFFFF) kept in files. The tool's control lines are stubs/native/serialpins.c. */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace Handset
{
    static class Program
    {
        const int FlashBase = 0x80000, FlashSize = 0x80000, EepromSize = 1024;
        const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;
        const short POLLIN = 1;
        const uint B38400 = 15, B57600 = 4097;   // termios speed codes
        const string ToolKey = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_10c4&Pid_8215&Mi_00";

        // Flash sectors as MemoryAdressMapControl lists them (boot 16 KB, data 8 KB, data save 8 KB,
        // code #1 32 KB, code #2-#8 64 KB); the last entry is the end of flash.
        static readonly int[] SectorStarts = { 0x80000, 0x84000, 0x86000, 0x88000, 0x90000, 0xA0000, 0xB0000, 0xC0000, 0xD0000, 0xE0000, 0xF0000, 0x100000 };

        // SerialLinkManager.SendJumpProgram's frame.
        static readonly byte[] JumpFrame = { 0xAA, 0x03, 0x02, 0x07, 0xA0, 0xE3, 0x04, 0x00, 0x90, 0xE5, 0x10, 0xFF, 0x2F, 0xE1, 0xD1, 0x05, 0x00, 0x00 };

        static byte[] eeprom, flash;
        static string eepromFile = "handset.eeprom", flashFile = "handset.flash";
        static int master;
        static readonly List<byte> rx = new List<byte>();
        static bool jumped, linked;   // 0xC0 sent after the jump frame; the program's 0xC0 echo received
        static byte[] lastReply;      // sent, not yet ACKed: sent again on NACK
        static double owedMs;         // line time not yet slept (LineTime)
        static int worn = -1;         // --worn: a flash address that no longer programs

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events, revents; }

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern uint cfgetospeed(byte[] termios);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern int access(string path, int mode);
        [DllImport("libc")] static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, UIntPtr count);

        static int Main(string[] args)
        {
            string type = null, ipei = null, system = null, radio = null, firmware = null;
            var parks = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : throw new ArgumentException(args[i] + " needs a value");
                    switch (args[i++])
                    {
                    case "--eeprom": eepromFile = value; break;
                    case "--flash": flashFile = value; break;
                    case "--type": type = value; break;
                    case "--ipei": ipei = value; break;
                    case "--park": parks.Add(value); break;
                    case "--system": system = value; break;
                    case "--radio": radio = value; break;
                    case "--firmware": firmware = value; break;
                    case "--worn": worn = Convert.ToInt32(value, 16); break;
                    default: throw new ArgumentException("unknown option " + args[i - 1]);
                    }
                }

                eeprom = Load(eepromFile, EepromSize);
                flash = Load(flashFile, FlashSize);

                if (type != null)
                    eeprom[70] = type == "300" ? (byte)3 : type == "400" ? (byte)4 : throw new ArgumentException("--type is 300 or 400");
                if (ipei != null)
                    PutHigh(eeprom, 65, Hex40(ipei), 5);
                foreach (string park in parks)
                {
                    // N=HEX[:PLI]: the 5 PARK bytes high first, then the PLI byte (hex; kept if not given).
                    string[] parts = park.Split('=', ':');
                    int n = int.Parse(parts[0]);
                    if (parts.Length < 2 || n < 1 || n > 5)
                        throw new ArgumentException("--park is N=HEX[:PLI] with N 1-5");
                    PutHigh(eeprom, 97 + 52 * (n - 1), Hex40(parts[1]), 5);
                    if (parts.Length > 2)
                        eeprom[97 + 52 * (n - 1) + 5] = Convert.ToByte(parts[2], 16);
                }
                if (system != null)
                    eeprom[665] = byte.Parse(system);
                if (radio != null)
                    // The radio setting of the selected system 1-5; any other selection reads address 4.
                    eeprom[eeprom[665] >= 1 && eeprom[665] <= 5 ? 132 + 52 * (eeprom[665] - 1) : 4] = byte.Parse(radio);
                if (firmware != null)
                {
                    byte[] image = File.ReadAllBytes(firmware);
                    if (image.Length > FlashBase + FlashSize - 0x88000)
                        throw new ArgumentException(firmware + " does not fit in code flash");
                    Array.Copy(image, 0, flash, 0x88000 - FlashBase, image.Length);
                }
                File.WriteAllBytes(eepromFile, eeprom);
                File.WriteAllBytes(flashFile, flash);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException || e is IOException)
            {
                Console.Error.WriteLine("Handset: " + e.Message);
                Console.Error.WriteLine("usage: mono Handset.exe [--eeprom FILE] [--flash FILE] [--type 300|400] [--ipei HEX] [--park N=HEX[:PLI]]... [--system N] [--radio V] [--firmware FILE] [--worn HEXADDR]");
                return 2;
            }

            var signals = new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
            string link = null, instance = null;
            try
            {
                master = posix_openpt(O_RDWR | O_NOCTTY);
                if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                    throw new IOException("no pseudo-terminal");
                string slaveName = Marshal.PtrToStringAnsi(ptsname(master));

                // The slave stays open here too: it keeps its settings between the program's opens, and
                // the master never reads end-of-file while the program has the port closed.
                int slave = open(slaveName, O_RDWR | O_NOCTTY);
                var termios = new byte[256];
                tcgetattr(slave, termios);
                cfmakeraw(termios);
                tcsetattr(slave, TCSANOW, termios);

                // The first free /dev/ttyUSB<n>. Links that a killed stand-in left (dangling, or to this very
                // pty, whose number the system has given out again) are removed with their registry keys.
                for (int n = 0; n < 256; n++)
                {
                    string path = "/dev/ttyUSB" + n, target = UnixPath.TryReadLink(path);
                    if (target != null && (target == slaveName || access(path, 0) != 0))
                    {
                        unlink(path);
                        DeleteInstance("ttyUSB" + n);
                    }
                    if (link == null && symlink(slaveName, path) == 0)
                    {
                        link = path;
                        instance = "ttyUSB" + n;
                    }
                }
                if (link == null)
                    throw new IOException("no free /dev/ttyUSB<n>");

                // What Windows writes for the tool's port; Form1.PortSelectionTimer_Tick reads PortName of
                // every instance under the tool's key and opens it if SerialPort.GetPortNames lists it.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ToolKey + "\\" + instance + "\\Device Parameters"))
                {
                    key.SetValue("PortName", link);
                    key.Flush();
                }

                Log("PORT " + link);

                var buffer = new byte[4096];
                var pfd = new PollFd { fd = master, events = POLLIN };
                DateTime lastByte = DateTime.Now;
                while (!signals[0].IsSet && !signals[1].IsSet)
                {
                    pfd.revents = 0;
                    if (poll(ref pfd, (UIntPtr)1, 100) > 0 && (pfd.revents & POLLIN) != 0)
                    {
                        long count = (long)read(master, buffer, (UIntPtr)buffer.Length);
                        if (count > 0)
                        {
                            rx.AddRange(buffer.Take((int)count));
                            LineTime((int)count);
                            lastByte = DateTime.Now;
                            Serve();
                        }
                    }
                    else if (rx.Count > 0 && (DateTime.Now - lastByte).TotalMilliseconds > 500)
                    {
                        // A frame that stopped half way is dropped, so the next one starts clean.
                        Log("DROPPED " + Hex(rx));
                        rx.Clear();
                    }
                }
            }
            finally
            {
                if (link != null)
                {
                    unlink(link);
                    DeleteInstance(instance);
                    Log("CLOSED " + link);
                }
            }
            return 0;
        }

        static void DeleteInstance(string instance)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ToolKey, true))
                key?.DeleteSubKeyTree(instance, false);
        }

        /// <summary>Takes the complete frames and one-byte messages off the front of rx and answers them.</summary>
        static void Serve()
        {
            while (rx.Count > 0)
            {
                byte code = rx[0];

                // The jump frame restarts the boot loader in any state; it is only understood at 38400 baud.
                if (code == 0xAA)
                {
                    if (rx.Count < JumpFrame.Length)
                        return;
                    if (!rx.Take(JumpFrame.Length).SequenceEqual(JumpFrame))
                    {
                        Discard();
                        continue;
                    }
                    rx.RemoveRange(0, JumpFrame.Length);
                    if (Speed() != B38400)
                    {
                        Log("JUMP ignored: port not at 38400 baud");
                        continue;
                    }
                    // A jump starts the handset now on the tool: its images are read again from the files.
                    eeprom = Load(eepromFile, EepromSize);
                    flash = Load(flashFile, FlashSize);
                    jumped = true;
                    linked = false;
                    lastReply = null;
                    Send(0xC0);
                    Log("JUMP -> C0");
                    continue;
                }

                if (!linked)
                {
                    if (jumped && code == 0xC0)
                    {
                        rx.RemoveAt(0);
                        linked = true;
                        Log("LINKED");
                    }
                    else
                        Discard();
                    continue;
                }

                // The program's ACK or NACK of the last reply.
                if ((code == 0x06 || code == 0x15) && lastReply != null)
                {
                    rx.RemoveAt(0);
                    if (code == 0x15)
                    {
                        Send(lastReply);
                        Log("NACK -> reply sent again");
                    }
                    else
                        lastReply = null;
                    continue;
                }

                int size = FrameSize();
                if (size == 0)
                {
                    Discard();
                    continue;
                }
                if (size < 0 || rx.Count < size)
                    return;

                byte[] frame = rx.Take(size).ToArray();
                rx.RemoveRange(0, size);
                if (Xor(frame, size - 1) != frame[size - 1])
                {
                    Send(0x15);
                    Log("BAD XOR -> NACK: " + Hex(frame));
                    continue;
                }
                if (Speed() != B57600)
                {
                    Log("IGNORED (port not at 57600 baud): " + Hex(frame));
                    continue;
                }

                Send(0x06);
                string line;
                byte[] reply = Execute(frame, out line);
                Send(reply);
                lastReply = reply;
                Log(line);
            }
        }

        /// <summary>
        /// Whole size of the command frame starting rx: 0 for an unknown code, -1 while its length byte
        /// has not arrived. The length byte is the payload size minus one, except for WRITE_FLASH, where it
        /// is the data size minus one (the 3 address bytes come on top); FLASH_TYPE has none.
        /// </summary>
        static int FrameSize()
        {
            switch (rx[0])
            {
            case 0x07: return 2;
            case 0x01: case 0x04: case 0x08: case 0x30: case 0x31: return rx.Count < 2 ? -1 : rx[1] + 4;
            case 0x02: return rx.Count < 2 ? -1 : rx[1] + 7;
            default: return 0;
            }
        }

        /// <summary>Carries out one command frame (XOR checked) and returns its reply: the code, data, XOR; code + 0x10 on failure.</summary>
        static byte[] Execute(byte[] f, out string line)
        {
            byte code = f[0];
            switch (code)
            {
            case 0x01: // 01 03 A2 A1 A0 (n-1) X -> 01 (n-1) data X
            {
                int a = f.Length > 5 ? Addr(f, 2) : 0, n = f.Length > 5 ? f[5] + 1 : 0;
                line = string.Format("READ_FLASH 0x{0:X6} {1}", a, n);
                if (f[1] != 3 || !InFlash(a, n))
                    break;
                var r = new byte[n + 3];
                r[0] = code;
                r[1] = (byte)(n - 1);
                Array.Copy(flash, a - FlashBase, r, 2, n);
                return Framed(r);
            }
            case 0x02: // 02 (n-1) A2 A1 A0 data X -> 02 X; a write only clears bits
            {
                int a = Addr(f, 2), n = f[1] + 1;
                line = string.Format("WRITE_FLASH 0x{0:X6} {1}", a, n);
                if (!InFlash(a, n))
                    break;
                for (int i = 0; i < n; i++)
                    if (a + i != worn)
                        flash[a - FlashBase + i] &= f[5 + i];
                Save(flashFile, flash, a - FlashBase, n);
                return Framed(new byte[] { code, 0 });
            }
            case 0x04: // 04 (n-1) A2 A1 A0 ... X -> 04 X, or 14 A2 A1 A0 X naming an address outside flash
            {
                int n = f[1] + 1;
                var addresses = new List<int>();
                for (int i = 0; i < n; i += 3)
                    addresses.Add(i + 3 <= n ? Addr(f, 2 + i) : -1);
                line = "ERASE " + string.Join(" ", addresses.Select(x => x < 0 ? "(partial)" : "0x" + x.ToString("X6")));
                int bad = addresses.FindIndex(x => !InFlash(x, 1));
                if (bad >= 0)
                {
                    line += " FAILED";
                    int x = Math.Max(addresses[bad], 0);
                    return Framed(new byte[] { (byte)(code + 0x10), (byte)(x >> 16), (byte)(x >> 8), (byte)x, 0 });
                }
                // The whole sector holding each address is erased, as a NOR flash sector erase does.
                foreach (int x in addresses)
                {
                    int s = Array.FindLastIndex(SectorStarts, start => start <= x);
                    int start = SectorStarts[s] - FlashBase, length = SectorStarts[s + 1] - SectorStarts[s];
                    for (int i = 0; i < length; i++)
                        flash[start + i] = 0xFF;
                    Save(flashFile, flash, start, length);
                }
                return Framed(new byte[] { code, 0 });
            }
            case 0x07: // 07 X -> 07 M1 M0 D1 D0 X: ST, 0x0020 / 0x88CF
                line = "FLASH_TYPE";
                return Framed(new byte[] { code, 0x00, 0x20, 0x88, 0xCF, 0 });
            case 0x08: // 08 05 S2 S1 S0 E2 E1 E0 X -> 08 C3 C2 C1 C0 X: byte sum of start..end, end included
            {
                int s = f.Length > 8 ? Addr(f, 2) : 0, e = f.Length > 8 ? Addr(f, 5) : -1;
                line = string.Format("CHECKSUM 0x{0:X6}-0x{1:X6}", s, e);
                if (f[1] != 5 || e < s || !InFlash(s, e - s + 1))
                    break;
                uint sum = 0;
                for (int i = s; i <= e; i++)
                    sum += flash[i - FlashBase];
                line += string.Format(" = 0x{0:X8}", sum);
                return Framed(new byte[] { code, (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum, 0 });
            }
            case 0x30: // 30 (n+1) AH AL data X -> 30 X
            {
                int a = (f[2] << 8) | f[3], n = f[1] - 1;
                line = string.Format("WRITE_EEPROM {0} {1}", a, n);
                if (n < 1 || a + n > EepromSize)
                    break;
                Array.Copy(f, 4, eeprom, a, n);
                Save(eepromFile, eeprom, a, n);
                return Framed(new byte[] { code, 0 });
            }
            case 0x31: // 31 02 AH AL (n-1) X -> 31 (n-1) data X
            {
                int a = f.Length > 4 ? (f[2] << 8) | f[3] : 0, n = f.Length > 4 ? f[4] + 1 : 0;
                line = string.Format("READ_EEPROM {0} {1}", a, n);
                if (f[1] != 2 || a + n > EepromSize)
                    break;
                var r = new byte[n + 3];
                r[0] = code;
                r[1] = (byte)(n - 1);
                Array.Copy(eeprom, a, r, 2, n);
                return Framed(r);
            }
            default:
                line = "?";
                break;
            }
            line += " FAILED";
            return Framed(new byte[] { (byte)(code + 0x10), 0 });
        }

        static bool InFlash(int address, int count)
        {
            return address >= FlashBase && count >= 1 && address + count <= FlashBase + FlashSize;
        }

        static int Addr(byte[] f, int i)
        {
            return (f[i] << 16) | (f[i + 1] << 8) | f[i + 2];
        }

        static byte Xor(byte[] data, int count)
        {
            byte x = 0;
            for (int i = 0; i < count; i++)
                x ^= data[i];
            return x;
        }

        /// <summary>Fills in the last byte, the XOR of all the others.</summary>
        static byte[] Framed(byte[] reply)
        {
            reply[reply.Length - 1] = Xor(reply, reply.Length - 1);
            return reply;
        }

        /// <summary>The baud rate the program set on the port (the master reports the slave's settings).</summary>
        static uint Speed()
        {
            var termios = new byte[256];
            tcgetattr(master, termios);
            return cfgetospeed(termios);
        }

        /// <summary>A pseudo-terminal has no speed: bytes take here the time the tool's line gives them
        /// (10 bits each at the port's baud rate), so replies come no faster than the device's.</summary>
        static void LineTime(int bytes)
        {
            owedMs += bytes * 10000.0 / (Speed() == B57600 ? 57600 : 38400);
            if (owedMs >= 1)
            {
                System.Threading.Thread.Sleep((int)owedMs);
                owedMs -= (int)owedMs;
            }
        }

        static void Send(params byte[] data)
        {
            LineTime(data.Length);
            for (int done = 0; done < data.Length; )
            {
                long count = (long)write(master, data.Skip(done).ToArray(), (UIntPtr)(data.Length - done));
                if (count <= 0)
                    throw new IOException("write to the pseudo-terminal failed");
                done += (int)count;
            }
        }

        static void Discard()
        {
            Log(string.Format("DISCARDED 0x{0:X2}", rx[0]));
            rx.RemoveAt(0);
        }

        static byte[] Load(string file, int size)
        {
            var image = Enumerable.Repeat((byte)0xFF, size).ToArray();
            if (File.Exists(file))
            {
                byte[] saved = File.ReadAllBytes(file);
                Array.Copy(saved, image, Math.Min(saved.Length, size));
            }
            return image;
        }

        static void Save(string file, byte[] image, int offset, int count)
        {
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Write))
            {
                stream.Seek(offset, SeekOrigin.Begin);
                stream.Write(image, offset, count);
            }
        }

        static ulong Hex40(string hex)
        {
            ulong value = Convert.ToUInt64(hex, 16);
            if (value >> 40 != 0)
                throw new ArgumentException(hex + " has more than 5 bytes");
            return value;
        }

        static void PutHigh(byte[] image, int address, ulong value, int count)
        {
            for (int i = 0; i < count; i++)
                image[address + i] = (byte)(value >> (8 * (count - 1 - i)));
        }

        static string Hex(IEnumerable<byte> data)
        {
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        static void Log(string line)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
    }
}
