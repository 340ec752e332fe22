using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MR300_SWDL.Tests
{
    /// <summary>
    /// Starts the handset stand-in (stubs/Handset) as stubs/start.sh does, with its EEPROM and flash
    /// images in a folder of the test's own; keeps the lines it prints and stops it with SIGTERM.
    /// </summary>
    public sealed class HandsetStandIn : IDisposable
    {
        public static readonly string RepoRoot = FindRepoRoot();
        public readonly string Folder;
        public readonly List<string> Lines = new List<string>();
        private readonly Process process;

        public HandsetStandIn(params string[] options)
        {
            Folder = Path.Combine(Path.GetTempPath(), "mr300hs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            var info = new ProcessStartInfo("mono", "stubs/Handset/bin/Debug/net48/Handset.exe --eeprom \"" + EepromFile + "\" --flash \"" + FlashFile + "\" " + string.Join(" ", options))
            {
                WorkingDirectory = RepoRoot,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Lines) Lines.Add(e.Data); };
            process.BeginOutputReadLine();
            WaitForLine("PORT ", 30);
        }

        public string EepromFile => Path.Combine(Folder, "handset.eeprom");
        public string FlashFile => Path.Combine(Folder, "handset.flash");

        /// <summary>The stand-in's flash image from a flash address (the image starts at 0x80000).</summary>
        public byte[] Flash(int address, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(File.ReadAllBytes(FlashFile), address - 0x80000, result, 0, length);
            return result;
        }

        public byte[] Eeprom(int address, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(File.ReadAllBytes(EepromFile), address, result, 0, length);
            return result;
        }

        public void WaitForLine(string start, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                lock (Lines) if (Lines.Exists(l => l.StartsWith(start))) return;
                if (process.HasExited) break;
                Thread.Sleep(100);
            }
            throw new TimeoutException("stand-in printed no line starting '" + start + "': " + string.Join(" | ", Lines));
        }

        public int Count(string start)
        {
            lock (Lines) return Lines.FindAll(l => l.StartsWith(start)).Count;
        }

        /// <summary>Sends the stand-in a signal: STOP leaves the tool's line silent, CONT answers again.</summary>
        public void Signal(string name) => Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Signal("TERM");
                process.WaitForExit(10000);
            }
        }

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "MR300_SWDL.csproj")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>Firmware files laid out as the code flash from 0x88000, as README describes them.</summary>
    public static class FirmwareFile
    {
        /// <summary>version: eight hex digits (application version, subversion, platform version,
        /// subversion); target: "80" for a 300, "90" for a 400.</summary>
        public static byte[] Make(string version, string target, int size = 4096)
        {
            byte[] file = new byte[size];
            for (int i = 0x200; i < size; i++) file[i] = (byte)(i * 7 + version[1]);
            BitConverter.GetBytes(0x11223344u).CopyTo(file, 4);
            BitConverter.GetBytes(0x55667788u).CopyTo(file, 8);
            BitConverter.GetBytes(0x88100u).CopyTo(file, 0x10);
            System.Text.Encoding.ASCII.GetBytes(version + target).CopyTo(file, 0x100);
            uint sum = 0;
            for (int i = 4; i < size; i++) sum += file[i];
            BitConverter.GetBytes(sum).CopyTo(file, 0);
            return file;
        }

        public static string Write(string folder, string name, string version, string target)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Make(version, target));
            return path;
        }
    }
}
