using System;
using System.IO;
using System.Reflection;
using System.Collections.Concurrent;
using System.Security.Cryptography;

namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Builds asset paths that carry a fingerprint of the file contents
    /// </summary>
    public static class CacheBustingPaths
    {
        /// <summary>
        /// contains a pair of 'file path' and 'file fingerprint' 
        /// which is used to bust a cache when a file changes
        /// </summary>
        private static ConcurrentDictionary<string, string> m_fileFingerprint = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// appends a question mark and the SHA-256 fingerprint (hex digits) of the file to its path
        /// </summary>
        /// <param name="path">path to file relative to the folder of the assembly, without '/' in the beginning</param>
        /// <returns>path to file with fingerprint</returns>
        public static string GetFilePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return path;
            }
            // Two threads can both miss and hash the file at once. That is harmless, because both
            // write the same value.
            if (!m_fileFingerprint.ContainsKey(path))
            {
                // A Windows separator is joined to the assembly folder. A missing file throws
                // FileNotFoundException, and nothing is cached for it.
                using (FileStream stream = File.OpenRead(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + path))
                {
                    SHA256Managed Sha256 = new SHA256Managed();
                    byte[] hashCode = Sha256.ComputeHash(stream);
                    // Produces 64 uppercase hex characters, the 32 hash bytes with the dashes
                    // removed.
                    m_fileFingerprint[path] = BitConverter.ToString(hashCode).Replace("-", String.Empty);
                }
            }
            return path + "?q=" + m_fileFingerprint[path];
        }
    }
}
