/*
 * Drives the download manager from a MonoBehaviour. It initialises the manager with PatchRootUrl
 * in Awake, starts the download in Start, and ticks it every frame in Update. Each state change is
 * logged, and reaching WaitForStartDownLoadDataFiles triggers the data-file download.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Core;
using Object = UnityEngine.Object;

public class PelletroTest : MonoBehaviour {

    public string PatchRootUrl = "file://C:/WorkSpace/ProjectM/trunk/Client/UnityProject/PatchRoot/";
    QuaterexDownloadManager.StateId state = QuaterexDownloadManager.StateId.Inited;
	// Use this for initialization
	void Awake () {
        QuaterexDownloadManager.Instance.Initlize(PatchRootUrl);
	}

    void Start()
    {
        QuaterexDownloadManager.Instance.StartDownload();
    }
	
	// Update is called once per frame
    void Update()
    {
        QuaterexDownloadManager.Instance.Tick();

        // The cached copy lets this block run once per transition rather than every frame, so
        // StartDownloadDataFiles is requested a single time on entry.
        if (state != QuaterexDownloadManager.Instance.State)
        {
            state = QuaterexDownloadManager.Instance.State;
            UnityEngine.Debug.LogError("QuaterexDownloadManager State = " + state);
            if (state == QuaterexDownloadManager.StateId.WaitForStartDownLoadDataFiles)
            {
                QuaterexDownloadManager.Instance.StartDownloadDataFiles();
            }
        }

        if (QuaterexDownloadManager.Instance.ErrCode != QuaterexDownloadManager.ErrorCode.Success)
        {
        }
	}
}
