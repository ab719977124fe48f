// Stand-in for the radio modem (MU-3 / MU-4) that MU1N drives over a serial port.
// It plays this modem and the other station over the air, on one end of a socat pty pair:
//   socat -d -d pty,rawer,echo=0,link=/tmp/ttyMODEM pty,rawer,echo=0,link=/tmp/ttyMU1N
//   mono MODEM_STUB.exe /tmp/ttyMODEM [mu-3-429|mu-3-1216|mu-4-429|mu-4-434]
// MU1N opens the other end (/tmp/ttyMU1N). Each received chunk is printed (other bytes as <1B>).

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MODEM_STUB
{
    public static class MODEM_STUB
    {
        // The rows of MU1N MODEM.TYPES that matter here: key -> model name, channel count
        static readonly Dictionary<string, (string type, int chNum)> TYPES = new Dictionary<string, (string, int)>
        {
            { "mu-3-429",  ("MU-3-429MHz",  40) },
            { "mu-3-1216", ("MU-3-1216MHz", 19) },
            { "mu-4-429",  ("MU-4-429MHz",  40) },
            { "mu-4-434",  ("MU-4-434MHz", 127) },
        };

        // Settings that @XX sets or queries, and the form a value must have
        static readonly Dictionary<string, string> FORMS = new Dictionary<string, string>
        {
            { "CH", "^[0-9A-F]{2}$" }, { "GI", "^[0-9A-F]{2}$" }, { "EI", "^[0-9A-F]{2}$" },
            { "DI", "^[0-9A-F]{2}$" }, { "UI", "^[0-9A-F]{4}$" }, { "RT", "^[!-~]+$" },
            { "RM", "^(CD|TX)$" },     { "SI", "^(ON|OF)$" },     { "MD", "^CD$" },
        };
        static readonly Dictionary<string, string> settings = new Dictionary<string, string>
        {
            { "CH", "07" }, { "GI", "00" }, { "EI", "01" }, { "DI", "02" }, { "UI", "0000" },
            { "RT", new string('0', 20) }, { "RM", "CD" }, { "SI", "OF" }, { "MD", "CD" },
        };

        static readonly Random rnd = new Random();
        static string model;
        static int chNum;
        static FileStream port;

        public static int Main(string[] args)
        {
            var key = args.Length > 1 ? args[1] : "mu-3-429";
            if (args.Length < 1 || !TYPES.ContainsKey(key))
            {
                Console.Error.WriteLine("usage: MODEM_STUB.exe <device path> [" + string.Join("|", TYPES.Keys) + "]");
                return 2;
            }
            model = TYPES[key].type;
            chNum = TYPES[key].chNum;

            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine(args[0] + " not found (start socat first)");
                return 1;
            }
            // A pty opens as a plain file; bufferSize 1 = unbuffered
            port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            Console.WriteLine("MODEM_STUB " + model + " (" + chNum + " ch) on " + args[0]);

            var buf = new byte[1024];
            var line = new List<byte>();
            try
            {
                while (true)
                {
                    int n = port.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        throw new IOException("end of file");
                    }
                    Console.WriteLine("R: " + SHOW(buf, n));
                    for (int i = 0; i < n; i++)
                    {
                        // ESC drops a half typed line
                        if (buf[i] == 0x1B)
                        {
                            line.Clear();
                            continue;
                        }
                        line.Add(buf[i]);
                        int c = line.Count;
                        if (c >= 2 && line[c - 2] == '\r' && line[c - 1] == '\n')
                        {
                            var text = Encoding.GetEncoding(28591).GetString(line.ToArray(), 0, c - 2);
                            line.Clear();
                            SEND(COMMAND(text) + "\r\n");
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine("closed: " + ex.Message);     // socat ended
                return 1;
            }
        }

        // One CR LF terminated line -> the answer frame (without CR LF)
        static string COMMAND(string s)
        {
            if (s.Length < 3 || s[0] != '@')
            {
                return "*ER=01";
            }
            var cmd = s.Substring(1, 2);
            var val = s.Substring(3);
            switch (cmd)
            {
                case "RA": return "*RA=" + HEX(NOISE());
                case "RC": return "*RC=" + CHANNELS(true);
                case "PR":
                    {
                        var p = SETTINGS(false);
                        return "*PR=" + HEX(p.Length) + p;
                    }
                case "CK":
                    if (val == "/Q")
                    {
                        return AIR(SETTINGS(true));
                    }
                    return "*ER=01";
                // the other station's RSSI of our frame, and its noise
                case "CR": return AIR(HEX(RSSI()) + HEX(NOISE()));
                case "CA": return AIR(CHANNELS(false));
            }
            if (!FORMS.ContainsKey(cmd))
            {
                return "*ER=01";
            }
            if (val.Length > 0)
            {
                if (cmd != "RT")
                {
                    val = val.ToUpperInvariant();
                }
                if (!Regex.IsMatch(val, FORMS[cmd]))
                {
                    return "*ER=02";
                }
                settings[cmd] = val;
            }
            return "*" + cmd + "=" + settings[cmd];
        }

        // A frame from the other station: DS (with this modem's RSSI of it) when SI is ON, else DR
        static string AIR(string payload)
        {
            if (settings["SI"] == "ON")
            {
                return "*DS=" + HEX(RSSI()) + HEX(payload.Length) + payload;
            }
            return "*DR=" + HEX(payload.Length) + payload;
        }

        // The settings text that BATCH_UCTRL.dtSet reads; the other station shares UI, CH, GI
        // and has EI and DI the other way round
        static string SETTINGS(bool other)
        {
            var ei = other ? settings["DI"] : settings["EI"];
            var di = other ? settings["EI"] : settings["DI"];
            var rt = other ? new string('0', 20) : settings["RT"];
            var lines = new string[]
            {
                model,
                settings["UI"],
                settings["CH"] + settings["GI"] + ei + di,
                "1" + "0" + "00" + rt.PadRight(22, '0').Substring(0, 22),   // PW RI, 2 unshown, RT
                "19" + "NO" + "01",                                          // BR PB SB
                (other ? "CD" : settings["MD"]) + "0A" + "0A" + "OF" + (other ? "CD" : settings["RM"]),  // MD TC TB CT RM
                other ? "0001E2C5" : "0001E2A3",                             // serial number (hex)
                other ? "1.10" : "1.20",                                     // firmware version
                "ON",                                                        // EC
            };
            return string.Join("\r\n", lines);
        }

        // RSSI in -dBm: a received frame, the noise floor, every channel (for @RC some "00" = no
        // reading; the other station's @CA list has a value for every channel)
        static int RSSI() => rnd.Next(50, 91);

        static int NOISE() => rnd.Next(100, 121);

        static string CHANNELS(bool gaps)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < chNum; i++)
            {
                int r = rnd.Next(20);
                sb.Append(r == 0 && gaps ? "00" : r < 3 ? HEX(rnd.Next(60, 96)) : HEX(NOISE()));
            }
            return sb.ToString();
        }

        static string HEX(int v) => v.ToString("X2");

        static void SEND(string frame)
        {
            var b = Encoding.ASCII.GetBytes(frame);
            port.Write(b, 0, b.Length);
            port.Flush();
            Console.WriteLine("S: " + SHOW(b, b.Length));
        }

        // Printable ASCII as is, other bytes as <1B>
        static string SHOW(byte[] b, int n)
        {
            return string.Concat(b.Take(n).Select(x => x >= 0x20 && x < 0x7F ? ((char)x).ToString() : "<" + x.ToString("X2") + ">"));
        }
    }
}
