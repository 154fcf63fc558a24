/*
 * Runs PelletroTest over a patch root written to a unique temp directory, reading the manager's
 * states from its Console.Error log and checking its error code, byte counts and local files. Each
 * test instance owns its directory, deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;
using Manager = Quaterex.ProjectM.Core.QuaterexDownloadManager;

public class PatchDownloadTests : IDisposable
{
    readonly string m_dir = Path.Combine(Path.GetTempPath(), "patch" + Guid.NewGuid().ToString("N"));
    string Root => Path.Combine(m_dir, "PatchRoot");
    string Local => Path.Combine(m_dir, "Local");

    public void Dispose()
    {
        if (Directory.Exists(m_dir)) Directory.Delete(m_dir, true);
    }

    /// <summary>
    /// Uppercase hex MD5 of the UTF-8 text, the form the manifests below use.
    /// </summary>
    static string Md5(string text) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text)));

    void WriteRoot(string dataListed)
    {
        Directory.CreateDirectory(Path.Combine(Root, "Assets"));
        File.WriteAllText(Path.Combine(Root, "Assets/ui.bundle"), "bundle");
        File.WriteAllText(Path.Combine(Root, "ConfCard.json"), "[]");
        File.WriteAllText(Path.Combine(Root, "AssetFiles.txt"), Md5("bundle") + "  Assets/ui.bundle\n");
        // The data manifest lists the hash of dataListed rather than of the file's own "[]", so
        // any other text makes the listed hash wrong.
        File.WriteAllText(Path.Combine(Root, "DataFiles.txt"), Md5(dataListed) + "  ConfCard.json\n");
    }

    // Runs PelletroTest as a scene would (the root set in the inspector before Awake) and returns the states it
    // logged, in order.
    List<string> Run(string rootUrl)
    {
        Manager.Instance.LocalRoot = Local;
        var log = new StringWriter();
        var stderr = Console.Error;
        Console.SetError(log);
        try
        {
            var go = new GameObject("PelletroTest");
            // An inactive object does not run Awake on AddComponent, so PatchRootUrl is in place
            // when activation calls it.
            go.SetActive(false);
            go.AddComponent<PelletroTest>().PatchRootUrl = rootUrl;
            go.SetActive(true);
            Engine.RunFrames(12);
            UnityEngine.Object.Destroy(go);
            // Destroy is deferred, so one more frame removes the object before the next run.
            Engine.RunFrame();
        }
        finally
        {
            // Restored in finally so a throwing frame cannot leave later tests writing into this
            // log.
            Console.SetError(stderr);
        }
        const string prefix = "QuaterexDownloadManager State = ";
        var states = new List<string>();
        foreach (var line in log.ToString().Split('\n'))
            if (line.StartsWith(prefix)) states.Add(line.Substring(prefix.Length).Trim());
        return states;
    }

    [Fact]
    public void FetchesAssetsThenDataFilesAndFinishes()
    {
        WriteRoot("[]");
        var seen = Run(new Uri(Root + "/").AbsoluteUri);
        Assert.Equal(new[] { "DownloadAssetFiles", "WaitForStartDownLoadDataFiles", "DownloadDataFiles", "Finished" }, seen);
        Assert.Equal(Manager.ErrorCode.Success, Manager.Instance.ErrCode);
        Assert.Equal("bundle", File.ReadAllText(Path.Combine(Local, "Assets/ui.bundle")));
        Assert.Equal("[]", File.ReadAllText(Path.Combine(Local, "ConfCard.json")));
        // Six bytes of "bundle" plus two of "[]" give 8.
        Assert.Equal(8, Manager.Instance.DownloadedBytes);

        // Files already current locally are not fetched again.
        Run(Root);
        Assert.Equal(Manager.StateId.Finished, Manager.Instance.State);
        Assert.Equal(0, Manager.Instance.TotalBytes);
    }

    [Fact]
    public void MissingRootEndsInError()
    {
        // Nothing is written, so the root directory does not exist; [^1] takes the last state
        // logged.
        Assert.Equal("Error", Run("file://" + Root + "/")[^1]);
        Assert.Equal(Manager.ErrorCode.RootNotFound, Manager.Instance.ErrCode);
    }

    [Fact]
    public void DataFileWithWrongMd5IsNotWritten()
    {
        WriteRoot("something else");
        Assert.Equal("Error", Run(Root)[^1]);
        Assert.Equal(Manager.ErrorCode.MD5Mismatch, Manager.Instance.ErrCode);
        Assert.False(File.Exists(Path.Combine(Local, "ConfCard.json")));
    }
}
