/*
 * Runs a client update on a background thread: connects to an update server over an RPC channel,
 * reads product info, seeds a version-named cache folder with a copy of the application folder,
 * then walks the server's update steps to download files in chunks, check SHA1 hashes and launch
 * executables from the cache. Each stage reports through CurrentProgress, which maps positions via
 * ProgressMapper and raises Progress; AllDone or Error sends the final status. Start must run
 * before Cancel or Dispose, since only Start creates the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IR.ServiceCommon;
using IR.RPC;
using IR.AutoUpdate;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System.Threading;
using IR.Util;
using System.Security.Cryptography;

namespace AutoUpdateHost
{
    public class AutoUpdateWorker : UpdateWorkerBase, IUpdateProgress, IAutoUpdateMonitor, IDisposable
    {
        const string UpdateCacheDirPrefix = "ClientUpdateCache";
        /// <summary>
        /// Size of each GetFileChunk request, 524,288 bytes; also the divisor that sets how many
        /// requests a file needs.
        /// </summary>
        const int NET_READ_LENGTH = 512*1024;
        private AutoUpdateArgs autoUpdateArgs;
        private Thread m_workingThread;
        private IClientAutoUpdate m_autoUpdate;

        /// <summary>
        /// Set in TestThreadProc before any step runs; the download, verify and launch steps all
        /// resolve file names under this folder.
        /// </summary>
        private string m_currentTempDir;

        public event EventHandler<UpdateProgressEventArgs> Progress;

        /// <summary>
        /// Shared by every progress report; BeginStage sets the range into which later positions
        /// are converted.
        /// </summary>
        private ProgressMapper progressService = new ProgressMapper();

        public AutoUpdateWorker(AutoUpdateArgs autoUpdateArgs)
        {
            this.autoUpdateArgs = autoUpdateArgs;
        }

        /// <summary>
        /// A background thread does not keep the process alive when the foreground threads exit.
        /// </summary>
        public void Start()
        {
            m_workingThread = new Thread(TestThreadProc);
            m_workingThread.IsBackground = true;
            m_workingThread.Start();
        }

        /// <summary>
        /// Interrupt only takes effect once the thread blocks or waits; the resulting exception is
        /// caught in TestThreadProc and reported as an error.
        /// </summary>
        public void Cancel()
        {
            m_workingThread.Interrupt();
        }

        /// <summary>
        /// Any exception, including an interrupt from Cancel, is caught, reported through Error and
        /// logged; the channel is then closed in both the success and failure paths.
        /// </summary>
        private void TestThreadProc()
        {
            UpdateChannel proxyFactory = null;
            try
            {
                // Positions reported before the step loop fall within a stage spanning 0 to 10.
                progressService.BeginStage("", 0, 10);
                int totalStep = 10;
                string info = "正在连接更新服务器 {0}:{1} ...";
                CurrentProgress(totalStep, Localizer.Format(info, autoUpdateArgs.ServerAddress, autoUpdateArgs.ServerPort));
                proxyFactory = new UpdateChannel();
                proxyFactory.RegisterServiceProxy(autoUpdateArgs.ServerAddress, autoUpdateArgs.ServerPort);
                m_autoUpdate = proxyFactory.CreateServiceProxy<IClientAutoUpdate>();

                InstallInfo.Activate();
                CurrentProgress(20, Localizer.Translate(StringResources.GetString(46)));

                ProductInfo productInfo = m_autoUpdate.GetProductInfo();
                CurrentProgress(40, Localizer.Format(StringResources.GetString(85), productInfo.ProductName, productInfo.ProductVersion), productInfo);

                // The cache is AppBaseDir/ClientUpdateCache/<ProductVersion>; CombineWithinBase
                // rejects a version string that resolves outside the cache root.
                m_currentTempDir = CombineWithinBase(Path.Combine(autoUpdateArgs.AppBaseDir, UpdateCacheDirPrefix), productInfo.ProductVersion);
                if (!Directory.Exists(m_currentTempDir))
                {
                    DirectoryInfo di = Directory.CreateDirectory(m_currentTempDir);
                }

                // Seeds the cache with the current app files; files already there are kept.
                DirectoryCopy(autoUpdateArgs.AppBaseDir, m_currentTempDir);

                CurrentProgress(80, Localizer.Translate(StringResources.GetString(195)));
                List<UpdateStep> updateSteps = m_autoUpdate.GetUpdateSteps();
                CurrentProgress(100, Localizer.Format(StringResources.GetString(242), updateSteps.Count));

                // Steps share the remaining 80 points evenly; with 4 steps avg is 20, so the step
                // at index 1 gets stage 30 to 50. With no steps avg is infinite, but the loop body
                // never runs.
                double avg = 80.0 / updateSteps.Count;

                int index = 0;
                foreach (var step in updateSteps)
                {
                    // The step kind comes from comparing Action with resource strings; an action
                    // matching neither does nothing but still advances index.
                    if (step.Action == StringResources.GetString(281))
                    {
                        progressService.BeginStage("", 10 + (int) (index*avg), 10 + (int) ((index + 1)*avg));
                        // A missing file is reported and skipped, and index still advances so
                        // later steps keep their slots.
                        if (!step.Exists)
                        {
                            CurrentProgress(100, Localizer.Format(StringResources.GetString(294), step.FileName));
                            index++;
                            continue;
                        }
                        DoDownloadStep(step);

                        // Verification runs only when a hash is supplied; a mismatch throws and
                        // ends the whole update.
                        if (!String.IsNullOrWhiteSpace(step.SHA1Hash))
                        {
                            DoVerifySHA1(step);
                        }
                    }
                    else if (step.Action == StringResources.GetString(371))
                    {
                        DoLaunchStep(step);
                    }
                    index++;
                }
                AllDone(Localizer.Translate(StringResources.GetString(382)));
            }
            catch (Exception ex)
            {
                string info = StringResources.GetString(427);
                Error(Localizer.Format(info, ex.Message, ex.StackTrace));
                Logger.Log(LogLevel.ERROR, ex, "AutoUpdateClient:TestThreadProc");
            }
            if (null != proxyFactory)
            {
                proxyFactory.CloseAll();
            }
        }

        private void DoDownloadStep(UpdateStep step)
        {
            // Ceiling division: a 1,200,000-byte file needs 2 full chunks plus 151,424 bytes, so 3
            // requests. A size of zero gives no requests and an empty file.
            int expTotal = step.Size/NET_READ_LENGTH;
            if (step.Size%NET_READ_LENGTH != 0)
            {
                expTotal += 1;
            }

            string localFilePath = CombineWithinBase(m_currentTempDir, step.FileName);
            string dir = Path.GetDirectoryName(localFilePath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // File.OpenWrite does not truncate, so an older, longer file would keep stale bytes
            // past the new end.
            if (File.Exists(localFilePath))
            {
                File.Delete(localFilePath);
            }
            Logger.Log(LogLevel.INFO, StringResources.GetString(559), step.FileName, localFilePath);

            using (FileStream stream = File.OpenWrite(localFilePath))
            {
                for (int i = 0; i < expTotal; i++)
                {
                    int startPos = i*NET_READ_LENGTH;
                    // Only the last chunk is shorter; in the example above it requests 1,200,000 -
                    // 1,048,576 = 151,424 bytes.
                    int bytesRequest = Math.Min(NET_READ_LENGTH, step.Size - startPos);
                    byte[] bytesReceived = m_autoUpdate.GetFileChunk(step.FileName, startPos, bytesRequest);
                    // For example, 1,048,576 of 1,200,000 bytes is about 0.87, reported as
                    // position 87 within this step's stage.
                    double percent = (double) (startPos + bytesRequest)/step.Size;
                    CurrentProgress((int) (percent*100), Localizer.Format(StringResources.GetString(614), step.FileName, percent));
                    stream.Write(bytesReceived, 0, bytesRequest);
                }
                stream.Close();
            }
        }

        /// <summary>
        /// The hex string is compared with exact equality, so the expected hash must match
        /// HexEncoder's letter case.
        /// </summary>
        private void DoVerifySHA1(UpdateStep step)
        {
            string localFilePath = CombineWithinBase(m_currentTempDir, step.FileName);

            using (SHA1Managed crypto = new SHA1Managed())
            {
                byte[] hash;
                using (FileStream stream = File.OpenRead(localFilePath))
                {
                    hash = crypto.ComputeHash(stream);
                }
                string hashStr = HexEncoder.ConvertByteArrayToHexString(hash);
                if (hashStr != step.SHA1Hash)
                {
                    throw new InvalidDataException(string.Format(StringResources.GetString(679), step.SHA1Hash, hashStr));
                }

                CurrentProgress(100, Localizer.Format(StringResources.GetString(792), step.FileName));
            }
        }

        /// <summary>
        /// Starts the executable from the cache, not the app folder, and does not wait for it.
        /// </summary>
        private void DoLaunchStep(UpdateStep step)
        {
            string executablePath = CombineWithinBase(m_currentTempDir, step.FileName);
            Process process = Process.Start(executablePath);
        }

        /// <summary>
        /// Throws unless the combination resolves inside baseDir; returns the combined path, not
        /// the normalized one.
        /// </summary>
        private static string CombineWithinBase(string baseDir, string relativePath)
        {
            string combined = Path.Combine(baseDir, relativePath);
            // Both sides end with a separator, so a sibling such as "app2" cannot pass as inside
            // "app", while a path equal to the base still passes.
            string baseFull = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(combined);
            // The comparison ignores case. A rooted relativePath makes Path.Combine return it
            // unchanged, so it fails here unless it already lies under baseDir.
            if (!(fullPath + Path.DirectorySeparatorChar).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException(string.Format("Path '{0}' lies outside the folder '{1}'.", relativePath, baseDir));
            }
            return combined;
        }

        /// <summary>
        /// Recursively copies a folder tree without overwriting files that already exist in the
        /// destination.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dirInfo.GetDirectories();

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                DirectoryInfo di = Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dirInfo.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                if (!File.Exists(temppath))
                {
                    FileInfo fi = file.CopyTo(temppath, false);
                }
            }

            // Copy subdirectories and their contents to new location.
            foreach (DirectoryInfo subdir in dirs)
            {
                // The cache sits inside the app folder, so copying it into itself would recurse
                // endlessly; any subfolder whose full path contains the prefix is skipped.
                if (!subdir.FullName.Contains(UpdateCacheDirPrefix))
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath);
                }
            }
        }

        /// <summary>
        /// retObj carries an optional payload to listeners, such as the ProductInfo.
        /// </summary>
        private void CurrentProgress(int currentPosition, string info, object retObj = null)
        {
            int total = 100;
            string pointInfo = "";
            // ConvertProgresss may rewrite both position and total, so the percent uses the values
            // it returns.
            progressService.ConvertProgresss(ref pointInfo, ref currentPosition, ref total);

            double percent = ((double)currentPosition)/total;
            Console.WriteLine(StringResources.GetString(827), percent, info);

            // Copying the delegate first keeps a concurrent unsubscribe from nulling it between
            // the check and the call.
            EventHandler<UpdateProgressEventArgs> handler = Progress;
            if (handler == null)
            {
                return;
            }
            handler(this, new UpdateProgressEventArgs(UpdateProgressEventArgs.ProgressStatus.PROGRESSING, currentPosition, total, info, retObj));
        }

        private void AllDone(string info)
        {
            Console.WriteLine(StringResources.GetString(848), info);
            EventHandler<UpdateProgressEventArgs> handler = Progress;
            if (handler == null)
            {
                return;
            }
            // Success is sent as 100 of 100, bypassing the stage mapping.
            handler(this, new UpdateProgressEventArgs(UpdateProgressEventArgs.ProgressStatus.SUCCESS, 100, 100, info));
        }

        private void Error(string info)
        {
            Console.WriteLine(StringResources.GetString(867), info);
            EventHandler<UpdateProgressEventArgs> handler = Progress;
            if (handler == null)
            {
                return;
            }
            // Failure is also sent as 100 of 100, so listeners see the run as finished.
            handler(this, new UpdateProgressEventArgs(UpdateProgressEventArgs.ProgressStatus.ERROR, 100, 100, info));
        }

        public void Dispose()
        {
            Cancel();
        }
    }
}
