/*
 * Brings LocalRoot up to date from a patch folder in small steps that the caller drives through
 * Tick. The order is Initlize, StartDownload, Tick until State is WaitForStartDownLoadDataFiles,
 * StartDownloadDataFiles, then Tick until Finished or Error. Files whose local copy already has
 * the listed MD5 are left out of the queues, so starting again after an error fetches only what is
 * still missing or wrong. TotalBytes and DownloadedBytes give the progress of one run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// Patch downloader. The patch root (a file:// URL or a local path) holds AssetFiles.txt and
    /// DataFiles.txt, one "md5 relative/path" line a file (md5sum output), and the files they name.
    /// Each Tick does one step: read the lists, then copy one changed file (local MD5 differs) into
    /// LocalRoot and check its MD5. Data files wait for StartDownloadDataFiles.
    /// </summary>
    public class QuaterexDownloadManager
    {
        public enum StateId
        {
            Inited,
            LoadFileList,
            DownloadAssetFiles,
            WaitForStartDownLoadDataFiles,
            DownloadDataFiles,
            Finished,
            Error,
        }

        public enum ErrorCode
        {
            Success,
            RootNotFound,
            FileNotFound,
            MD5Mismatch,
        }

        const string AssetListName = "AssetFiles.txt";
        const string DataListName = "DataFiles.txt";

        /// <summary>
        /// One shared manager whose state lives across calls, so every caller drives the same
        /// download.
        /// </summary>
        public static QuaterexDownloadManager Instance { get; } = new QuaterexDownloadManager();

        /// <summary>Where the patched files are written (Unity: the persistent data folder).</summary>
        public string LocalRoot = Path.Combine(AppContext.BaseDirectory, "Patch");

        public StateId State { get; private set; }
        public ErrorCode ErrCode { get; private set; }

        /// <summary>Bytes of the changed files to fetch, and of those fetched so far.</summary>
        public long TotalBytes { get; private set; }
        public long DownloadedBytes { get; private set; }

        private string m_rootPath;
        private readonly Queue<KeyValuePair<string, string>> m_assetFiles = new Queue<KeyValuePair<string, string>>();
        private readonly Queue<KeyValuePair<string, string>> m_dataFiles = new Queue<KeyValuePair<string, string>>();

        public void Initlize(string rootUrl)
        {
            m_rootPath = rootUrl.StartsWith("file://", StringComparison.OrdinalIgnoreCase)
                ? Uri.UnescapeDataString(rootUrl.Substring("file://".Length))
                : rootUrl;
            State = StateId.Inited;
            ErrCode = ErrorCode.Success;
        }

        /// <summary>Starts (or, after an error, starts again) from reading the lists.</summary>
        public void StartDownload()
        {
            ErrCode = ErrorCode.Success;
            State = StateId.LoadFileList;
        }

        public void StartDownloadDataFiles()
        {
            // Ignored in any other state, so a call made while asset files are still downloading
            // has no effect and must be repeated.
            if (State == StateId.WaitForStartDownLoadDataFiles)
                State = StateId.DownloadDataFiles;
        }

        public void Tick()
        {
            // Inited, WaitForStartDownLoadDataFiles, Finished and Error do nothing here.
            switch (State)
            {
                case StateId.LoadFileList:
                    LoadFileList();
                    break;
                case StateId.DownloadAssetFiles:
                    // An empty queue is noticed on the Tick after the last file, so each state
                    // change takes one extra call.
                    if (m_assetFiles.Count == 0)
                        State = StateId.WaitForStartDownLoadDataFiles;
                    else
                        FetchFile(m_assetFiles.Dequeue());
                    break;
                case StateId.DownloadDataFiles:
                    if (m_dataFiles.Count == 0)
                        State = StateId.Finished;
                    else
                        FetchFile(m_dataFiles.Dequeue());
                    break;
            }
        }

        private void LoadFileList()
        {
            // Queues and counters are reset so that a restart after an error rebuilds them from
            // the lists.
            m_assetFiles.Clear();
            m_dataFiles.Clear();
            TotalBytes = 0;
            DownloadedBytes = 0;
            // A missing AssetFiles.txt or DataFiles.txt is reported as RootNotFound; the data list
            // is read only when the asset list was found.
            if (!ReadList(AssetListName, m_assetFiles) || !ReadList(DataListName, m_dataFiles))
            {
                SetError(ErrorCode.RootNotFound);
                return;
            }
            State = StateId.DownloadAssetFiles;
        }

        private bool ReadList(string listName, Queue<KeyValuePair<string, string>> changed)
        {
            var listPath = Path.Combine(m_rootPath, listName);
            if (!File.Exists(listPath))
                return false;
            foreach (var line in File.ReadAllLines(listPath))
            {
                // Splits once on whitespace, so the first field is the MD5 and the rest of the
                // line is the relative path; blank and one-field lines are skipped.
                var parts = line.Trim().Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                    continue;
                var localPath = Path.Combine(LocalRoot, parts[1]);
                // Already up to date locally, so the file is neither queued nor counted.
                if (File.Exists(localPath) && SameMD5(File.ReadAllBytes(localPath), parts[0]))
                    continue;
                var source = new FileInfo(Path.Combine(m_rootPath, parts[1]));
                // A missing source adds nothing to TotalBytes but is still queued, and FetchFile
                // then stops with FileNotFound.
                if (source.Exists)
                    TotalBytes += source.Length;
                changed.Enqueue(new KeyValuePair<string, string>(parts[1], parts[0]));
            }
            return true;
        }

        private void FetchFile(KeyValuePair<string, string> file)
        {
            // The whole file is read into memory and checked before writing, so a source with the
            // wrong MD5 never overwrites the local copy.
            var source = Path.Combine(m_rootPath, file.Key);
            if (!File.Exists(source))
            {
                SetError(ErrorCode.FileNotFound);
                return;
            }
            var bytes = File.ReadAllBytes(source);
            if (!SameMD5(bytes, file.Value))
            {
                SetError(ErrorCode.MD5Mismatch);
                return;
            }
            var localPath = Path.Combine(LocalRoot, file.Key);
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            File.WriteAllBytes(localPath, bytes);
            DownloadedBytes += bytes.Length;
        }

        private static bool SameMD5(byte[] bytes, string md5)
        {
            // Convert.ToHexString gives upper-case hex while md5sum writes lower case, so the
            // comparison ignores case.
            return string.Equals(Convert.ToHexString(MD5.HashData(bytes)), md5, StringComparison.OrdinalIgnoreCase);
        }

        private void SetError(ErrorCode code)
        {
            // The failed file is already dequeued; StartDownload is the way out, and it rereads
            // both lists.
            ErrCode = code;
            State = StateId.Error;
        }
    }
}
