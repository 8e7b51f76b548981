// Stand-in for the electronic torque wrench on its USB serial port, which we cannot have here.
// It opens a pseudo-terminal, links its other end as the given port (e.g. /dev/ttyUSB0), and
// answers every request our ETWSession_* classes send (ETWDMS/src/Entities/ETWCodeBase), framed
// and parsed as they build and parse them, from state it keeps: the settings registers, the
// presets and their count, a record list per ETW mode (the ETW mode register selects which list a
// record read returns), model number, name and serial number. Writes change that state,
// FACTORY_DEFAULT restores the default settings; no session reads the clock back, so the time it
// is set to is only shown on standard output. An unknown or invalid request gets a 4-byte error
// reply (E1 unknown function, E2 unknown register or bad value, CRC_ERR bad CRC).
// Mono needs stubs/ptyshim/libptyshim.so preloaded to open a pseudo-terminal as a serial port.
//
// Usage: mono wrench.exe <port link> <name> <serial number> [seed file]
// The seed file holds its presets and records (see seed-a.txt). Each change of state is written
// to standard output as one line, e.g. "clock 2024-05-06 07:08:09"; "ready <port>" comes first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

static class Wrench
{
    const byte SlaveAddress = 2;
    const int PresetSlots = 99;

    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int open(string path, int flags);
    [DllImport("libc")] static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int actions, byte[] termios);

    // Settings registers: the two data bytes a read replies with. The simple mode (mode, target
    // offset), unit (simple, production) and alert method (beep, vibrate) registers hold two bytes
    // written and read in the same order; the others are words, written high byte first and read
    // low byte first.
    static readonly int[] BytePairRegisters = { 0x0733, 0x0734, 0x0738 };
    static readonly Dictionary<int, byte[]> DefaultSettings = new Dictionary<int, byte[]>
    {
        { 0x072E, Word(10) },            // auto-off time: 10 minutes
        { 0x0731, Word(0x04) },          // digital value: full display
        { 0x0732, Word(0) },             // ETW mode: simple
        { 0x0733, new byte[] { 0, 3 } }, // simple mode Peak, target offset 3
        { 0x0734, new byte[] { 0, 0 } }, // units N.m, N.m
        { 0x0736, Word(0) },             // language: USA
        { 0x0738, new byte[] { 2, 1 } }, // beep Mid, vibrate Low
        { 0x073C, Word(3) },             // record method: 3 seconds
        { 0x073D, Word(80) },            // brightness: 80 %
    };
    // Model number (ETWSession_MODEL_NUM): Jalbero, N.m, range H, cable, T+A+pset, ATSD, USA,
    // firmware 1.2, fixed head, made 2023-06-01.
    static readonly byte[] ModelNumber = { 0, 0, (byte)'H', 0, 0, 0, 0, 1, 0, 23, 6, 1 };

    static Dictionary<int, byte[]> settings = new Dictionary<int, byte[]>(DefaultSettings);
    static int presetCount;
    static readonly byte[][] presets = new byte[PresetSlots][];
    static readonly List<byte[]>[] records = { new List<byte[]>(), new List<byte[]>() };
    static byte[] name;
    static int serialNumber;
    static int master;

    static void Main(string[] args)
    {
        string link = args[0];
        name = Encoding.ASCII.GetBytes(args[1]);
        serialNumber = int.Parse(args[2]);
        for (int i = 0; i < PresetSlots; i++)
        {
            presets[i] = new byte[16];
        }
        if (args.Length > 3)
        {
            ReadSeed(args[3]);
        }

        // The pseudo-terminal's master is the wrench's end; its slave, linked as the port, is
        // the program's. Keeping the slave open here too lets the program close and reopen the
        // port without the master seeing a hang-up.
        master = posix_openpt(2 /* O_RDWR */);
        grantpt(master);
        unlockpt(master);
        string slave = Marshal.PtrToStringAnsi(ptsname(master));
        int slaveFd = open(slave, 2 | 0x100 /* O_RDWR | O_NOCTTY */);
        byte[] termios = new byte[256];
        tcgetattr(slaveFd, termios);
        cfmakeraw(termios);
        tcsetattr(slaveFd, 0 /* TCSANOW */, termios);
        File.Delete(link);
        Syscall.symlink(slave, link);
        // Stops on SIGTERM or SIGINT, or once the process that started it is gone (such as a
        // test run that died), taking its link away.
        int parent = Syscall.getppid();
        UnixSignal[] signals = { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) };
        new Thread(() =>
        {
            while (Syscall.getppid() == parent && !signals.Any(s => s.IsSet))
            {
                UnixSignal.WaitAny(signals, 500);
            }
            File.Delete(link);
            Environment.Exit(0);
        }) { IsBackground = true }.Start();
        Console.WriteLine("ready {0}", link);

        List<byte> input = new List<byte>();
        byte[] buffer = new byte[256];
        while (true)
        {
            int count = (int)read(master, buffer, (IntPtr)buffer.Length);
            if (count <= 0)
            {
                Thread.Sleep(10);
                continue;
            }
            input.AddRange(buffer.Take(count));
            Answer(input);
        }
    }

    /// <summary>
    /// Answers every whole request at the front of the input and leaves a partial one.
    /// </summary>
    static void Answer(List<byte> input)
    {
        while (input.Count >= 2)
        {
            if (input[0] != SlaveAddress)
            {
                input.RemoveAt(0);
                continue;
            }
            int length;
            switch (input[1])
            {
                case 3:
                case 4:
                case 5:
                case 6:
                    length = 8;
                    break;
                case 0x10:
                case 0x17:
                    // 6-byte header, two data bytes per register (no byte count), CRC.
                    if (input.Count < 6) return;
                    length = 6 + (input[4] << 8 | input[5]) * 2 + 2;
                    break;
                default:
                    input.Clear();
                    Send(0xE1, null);
                    return;
            }
            if (input.Count < length) return;
            byte[] request = input.GetRange(0, length).ToArray();
            input.RemoveRange(0, length);
            if (!Crc(request, length - 2).SequenceEqual(request.Skip(length - 2)))
            {
                Send(0xEB, null);
                continue;
            }
            byte[] data = Reply(request);
            Send(data == null ? 0xE2 : request[1], data);
        }
    }

    /// <summary>
    /// Carries out one request; returns the reply's data bytes, or null for an invalid request.
    /// </summary>
    static byte[] Reply(byte[] request)
    {
        int function = request[1];
        int register = request[2] << 8 | request[3];
        int value = request[4] << 8 | request[5];
        switch (function)
        {
            case 3:
                if (value != 1) return null;
                if (register == 0x1C10) return Word(records[0].Count);
                if (register == 0x1C12) return Word(records[1].Count);
                return null;
            case 4:
                if (settings.ContainsKey(register) && value == 1) return settings[register];
                if (register == 0x0737 && value == 1) return Word(presetCount);
                if (register == 0x0740 && value == 8) return name.Concat(new byte[16]).Take(16).ToArray();
                if (register == 0x080A && value == 2) return BitConverter.GetBytes(serialNumber);
                if (register == 0x0800 && value == 6) return ModelNumber;
                if (PresetIndex(register) >= 0 && value == 8) return presets[PresetIndex(register)];
                if (register >= 0x8000 && value == 0x1A)
                {
                    List<byte[]> list = records[settings[0x0732][0]];
                    return register - 0x8000 < list.Count ? list[register - 0x8000] : null;
                }
                return null;
            case 5:
                if (register != 0) return null;
                if (value == 0x0106)
                {
                    Console.WriteLine("saved");
                    return Word(1);
                }
                if (value == 0x0901)
                {
                    settings = new Dictionary<int, byte[]>(DefaultSettings);
                    Console.WriteLine("factory default");
                    return Word(1);
                }
                return null;
            case 6:
                if (register == 0x0737 && value <= PresetSlots)
                {
                    presetCount = value;
                    Console.WriteLine("preset count {0}", presetCount);
                    return Word(presetCount);
                }
                if (!settings.ContainsKey(register)) return null;
                // The ETW mode picks a record list, so only simple (0) and production (1) are kept.
                if (register == 0x0732 && value > 1) return null;
                settings[register] = BytePairRegisters.Contains(register)
                    ? new byte[] { request[4], request[5] } : Word(value);
                Console.WriteLine("setting 0x{0:X4} {1} {2}", register, settings[register][0], settings[register][1]);
                return settings[register];
            case 0x10:
                if (register != 0x0100 || value != 6) return null;
                int[] t = Enumerable.Range(0, 6).Select(i => request[6 + 2 * i] << 8 | request[7 + 2 * i]).ToArray();
                DateTime clock;
                try
                {
                    clock = new DateTime(t[5], t[4], t[3], t[2], t[1], t[0]);
                }
                catch (ArgumentException)
                {
                    return null;
                }
                Console.WriteLine("clock {0:yyyy-MM-dd HH:mm:ss}", clock);
                return t.SelectMany(Word).ToArray();
            case 0x17:
                if (PresetIndex(register) < 0 || value != 8) return null;
                // Words 0-2 (mode/direction/jobs, angle LSL, angle USL) come high byte first and
                // are read back low byte first; the unused word and the two floats are kept as sent.
                byte[] d = request.Skip(6).Take(16).ToArray();
                byte[] preset = new byte[] { d[1], d[0], d[3], d[2], d[5], d[4] }.Concat(d.Skip(6)).ToArray();
                presets[PresetIndex(register)] = preset;
                Console.WriteLine("preset {0} {1}", PresetIndex(register), BitConverter.ToString(preset));
                return preset;
        }
        return null;
    }

    /// <summary>
    /// Preset i starts at 0x0408 + 8i; -1 when the register starts no preset.
    /// </summary>
    static int PresetIndex(int register)
    {
        int offset = register - 0x0408;
        return offset >= 0 && offset % 8 == 0 && offset / 8 < PresetSlots ? offset / 8 : -1;
    }

    /// <summary>
    /// Sends a reply: address, function, data count, data, CRC; with no data, the 4-byte error reply.
    /// </summary>
    static void Send(int function, byte[] data)
    {
        List<byte> frame = new List<byte> { SlaveAddress, (byte)function };
        if (data != null)
        {
            frame.Add((byte)data.Length);
            frame.AddRange(data);
        }
        byte[] reply = frame.Concat(Crc(frame.ToArray(), frame.Count)).ToArray();
        write(master, reply, (IntPtr)reply.Length);
    }

    /// <summary>
    /// Modbus CRC16 of the first count bytes, low byte first.
    /// </summary>
    static byte[] Crc(byte[] bytes, int count)
    {
        int crc = 0xFFFF;
        for (int i = 0; i < count; i++)
        {
            crc ^= bytes[i];
            for (int j = 0; j < 8; j++)
            {
                crc = (crc & 1) == 1 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
        }
        return new byte[] { (byte)crc, (byte)(crc >> 8) };
    }

    static byte[] Word(int value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8) };
    }

    /// <summary>
    /// Seed lines (fields split by blanks; # starts a comment):
    /// preset mode direction jobs angleLSL angleUSL torqueLSL torqueUSL
    /// record mode yyyy-MM-dd HH:mm:ss direction workPosition order repair torqueLSL torqueUSL
    ///        torqueMeasured angleLSL angleUSL angleMeasured unit result calibratedTorque
    /// Angles are in tenths of a degree, torques in N.m; records are numbered from 1 in each list.
    /// </summary>
    static void ReadSeed(string path)
    {
        foreach (string line in File.ReadAllLines(path))
        {
            string[] f = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0) continue;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            if (f[0] == "preset")
            {
                writer.Write((short)(int.Parse(f[1]) << 14 | int.Parse(f[2]) << 13 | int.Parse(f[3])));
                writer.Write(short.Parse(f[4]));
                writer.Write(short.Parse(f[5]));
                writer.Write((short)0);
                writer.Write(float.Parse(f[6], CultureInfo.InvariantCulture));
                writer.Write(float.Parse(f[7], CultureInfo.InvariantCulture));
                presets[presetCount++] = stream.ToArray();
            }
            else if (f[0] == "record")
            {
                List<byte[]> list = records[int.Parse(f[1])];
                DateTime time = DateTime.ParseExact(f[2] + " " + f[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                writer.Write(list.Count + 1);
                writer.Write(byte.Parse(f[1]));
                writer.Write(byte.Parse(f[4]));
                foreach (int part in new[] { time.Second, time.Minute, time.Hour, time.Day, time.Month, time.Year })
                {
                    writer.Write((short)part);
                }
                writer.Write(short.Parse(f[5]));
                writer.Write(short.Parse(f[6]));
                writer.Write(short.Parse(f[7]));
                for (int i = 8; i <= 10; i++) writer.Write(float.Parse(f[i], CultureInfo.InvariantCulture));
                for (int i = 11; i <= 13; i++) writer.Write(short.Parse(f[i]));
                writer.Write(byte.Parse(f[14]));
                writer.Write(byte.Parse(f[15]));
                writer.Write(float.Parse(f[16], CultureInfo.InvariantCulture));
                writer.Write(0);
                list.Add(stream.ToArray());
            }
        }
    }
}
