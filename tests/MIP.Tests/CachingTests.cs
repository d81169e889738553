/*
 * Checks that Log writes each entry as one CSV line into a daily file, in the directory named by a
 * registry value. The test sets that value under HKLM, writes two entries, removes the value, then
 * polls the temp folder until the file holds two lines. The file is read as UTF-16 text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Caching;
using Microsoft.Win32;
using Xunit;

namespace MIP.Tests
{
    public class CachingTests
    {
        [Fact]
        public void LogWritePutsOneLinePerEntryIntoItsDailyFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mip-cache-" + Guid.NewGuid().ToString("N"));
            // Writing under HKLM needs administrative rights. The value is deleted straight after
            // the two writes, so the test relies on Log taking the directory at write time, even
            // if the file only shows up later.
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Contoso\Integriti\Log"))
            {
                key.SetValue("Directory", folder);
                Log.Write(CacheLevel.Level2, "first entry {0}", new object[] { 1 });
                Log.Write(CacheLevel.Level2, "second, entry", new object[0]);
                key.DeleteValue("Directory");
            }

            string[] lines = new string[0];
            // Polls up to 100 times, 100 ms apart, which is about 10 s, because the file may be
            // written after Write returns.
            for (int i = 0; i < 100 && lines.Length < 2; i++)
            {
                Thread.Sleep(100);
                // Matches the file whose name ends in today's date as _ddMMyyyy.csv.
                // SingleOrDefault throws if more than one file matches.
                var file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + DateTime.Now.ToString("_ddMMyyyy") + ".csv").SingleOrDefault() : null;
                if (file != null)
                    lines = ReadShared(file).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }

            Assert.Equal(2, lines.Length);
            // Level2 is expected to show up as the leading "2", followed by the AUDIT. tag.
            Assert.StartsWith("2,AUDIT.,", lines[0]);
            Assert.EndsWith(",first entry 1", lines[0]);
            // A comma inside the message is expected to become "~", so it doesn't split the CSV
            // fields.
            Assert.EndsWith(",second~ entry", lines[1]);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// FileShare.ReadWrite lets the read succeed while the logger may still hold the file open.
        /// </summary>
        static string ReadShared(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fs, Encoding.Unicode))
                return reader.ReadToEnd();
        }
    }
}
