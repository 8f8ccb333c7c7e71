// STAND-IN, not the product: replaces the programmer console program (CapFlashConsoleWithQuotesII.exe)
// and the programmer device on the serial port, which cannot be had here. It answers the commands
// that CapFlashDriver sends on standard input, in the form CapFlashDriver's parser reads, and keeps
// a simulated device in memory for as long as the process runs.
//
// The device: units A, B and C; the environment variable CAPFLASH_STUB_UNITS gives one letter per
// unit (S present, E answers with an error, - absent), "SS-" when it is not set. Each present unit
// holds the regions CMem1, CMem2, DMem1 and DMem2 of 65536 bytes, 0xFF when new.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CapFlashConsoleStub
{
    static class Program
    {
        const int RegionSize = 65536;
        static readonly string[] Regions = { "CMem1", "CMem2", "DMem1", "DMem2" };
        static readonly Dictionary<string, byte[]> memory = new Dictionary<string, byte[]>();
        static string units = "SS-";
        static string mode = "";

        static int Main()
        {
            string env = Environment.GetEnvironmentVariable("CAPFLASH_STUB_UNITS");
            if (env != null && env.Length == 3)
            {
                units = env;
            }
            for (int u = 0; u < 3; u++)
            {
                foreach (string region in Regions)
                {
                    byte[] bytes = new byte[RegionSize];
                    for (int i = 0; i < RegionSize; i++)
                    {
                        bytes[i] = 0xFF;
                    }
                    memory["ABC"[u] + region] = bytes;
                }
            }

            Write(">");
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                List<string> words = Split(line.Trim());
                if (words.Count == 0)
                {
                    continue;       // an empty line gets no answer
                }
                if (words[0] == "quit")
                {
                    return 0;
                }
                Write(Answer(words));
            }
            return 0;
        }

        static string Answer(List<string> words)
        {
            int number;
            switch (words[0])
            {
                case "open_com":
                    if (words.Count == 2 && int.TryParse(words[1], out number))
                    {
                        mode = "disc";
                        return "COM" + number + " opened\r\ndisc>";
                    }
                    return "ERROR: cannot open port\r\n>";
                case "connect":
                    mode = "jazz";
                    return "Finished: " + units + "\r\ndone\r\nConnected device: PROGVZII-LS06jazz>";
                case "disconnect":
                    mode = "disc";
                    return "disc>";
                case "close":
                    mode = "";
                    return "port closed\r\n>";
                case "serraw":
                    mode = "serraw";
                    return "serraw>";
                case "jazz":
                    mode = "jazz";
                    return "jazz>";
                case "run":
                    return Run(words) + mode + ">";
                default:
                    return "ERROR: unknown command\r\n" + mode + ">";
            }
        }

        // run write|read <units> <region> <path> [-oOFFSET] [-sSIZE], run burn <units> <path> -verifying -nMems -sMemsAll
        static string Run(List<string> words)
        {
            string named = words.Count > 2 ? words[2] : "";
            bool ok = words.Count > 3 && named.Length > 0 && named.Trim('A', 'B', 'C').Length == 0;
            StringBuilder letters = new StringBuilder();
            for (int u = 0; u < 3; u++)
            {
                bool isNamed = named.IndexOf("ABC"[u]) >= 0;
                letters.Append(!isNamed ? '-' : (units[u] == 'S' ? 'S' : 'E'));
                ok &= !isNamed || units[u] == 'S';
            }

            string done = "";
            try
            {
                if (ok && words[1] == "burn")
                {
                    ok = File.Exists(LocalPath(words[3]));
                    for (int u = 0; ok && u < named.Length; u++)
                    {
                        done += named[u] + ": erase done\r\n" + named[u] + ": program done\r\n" + named[u] + ": verify done\r\n";
                    }
                }
                else if (ok && words.Count > 4 && Array.IndexOf(Regions, words[3]) >= 0 && (words[1] == "write" || words[1] == "read"))
                {
                    ok = Transfer(words[1] == "write", named, words[3], LocalPath(words[4]), words.GetRange(5, words.Count - 5));
                    done = "done\r\n";
                }
                else
                {
                    ok = false;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("run: " + e.Message);
                ok = false;
            }

            if (!ok)
            {
                return "Finished: " + letters.ToString().Replace('S', 'E') + "\r\n";
            }
            return done + "Finished: " + letters + "\r\n";
        }

        static bool Transfer(bool write, string named, string region, string path, List<string> options)
        {
            int offset = 0;
            int size = -1;
            foreach (string option in options)
            {
                if (option.StartsWith("-o"))
                {
                    offset = int.Parse(option.Substring(2));
                }
                else if (option.StartsWith("-s"))
                {
                    size = int.Parse(option.Substring(2));
                }
                else
                {
                    return false;
                }
            }
            if (offset < 0 || offset > RegionSize)
            {
                return false;
            }

            int count = RegionSize - offset;
            if (write)
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                byte[] data = File.ReadAllBytes(path);
                count = Math.Min(count, data.Length);
                if (size >= 0)
                {
                    count = Math.Min(count, size);
                }
                foreach (char unit in named)
                {
                    Array.Copy(data, 0, memory[unit + region], offset, count);
                }
            }
            else
            {
                if (size >= 0)
                {
                    count = Math.Min(count, size);
                }
                byte[] data = new byte[count];
                Array.Copy(memory[named[0] + region], offset, data, 0, count);
                File.WriteAllBytes(path, data);
            }
            return true;
        }

        // paths come with Windows separators
        static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        // words separated by spaces, "quoted" words may hold spaces
        static List<string> Split(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = new StringBuilder();
            bool quoted = false;
            bool any = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (c == ' ' && !quoted)
                {
                    if (any)
                    {
                        words.Add(word.ToString());
                    }
                    word.Clear();
                    any = false;
                }
                else
                {
                    word.Append(c);
                    any = true;
                }
            }
            if (any)
            {
                words.Add(word.ToString());
            }
            return words;
        }

        static void Write(string text)
        {
            Console.Out.Write(text);
            Console.Out.Flush();
        }
    }
}
