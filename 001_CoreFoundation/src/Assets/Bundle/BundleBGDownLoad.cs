/*
 * Downloads, in the background, the asset bundles that are not yet on the device, one at a time,
 * from a coroutine that runs after startup. Initialize does nothing unless IsOpen is set. When it
 * is, it reads the hashes saved in the loader file into loadedList and then starts
 * DownLoadBundleFiles. That coroutine fills prepareLoadList, waits for BeginBGDownLoad, and then
 * either skips each queued bundle or fetches it, making up to three attempts. A success writes its
 * hash through WriteLoaderBundleID and raises Completed. A bundle that fails every attempt sets
 * failMark, which pauses the queue until RetryBGDownLoadBundle clears it. Most state is static,
 * and the isWriteID flag guards access to the loader file.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using LauncherManager;
using LauncherManager.Helpers;
using LauncherManager.Assets;
using LauncherManager.Assets.Bundle;
using LauncherManager.Network;
using UnityEngine.Networking;
using System.Collections.Concurrent;
namespace CoreFoundation.Assets.Bundle
{
    /// <summary>
    /// Values stored in BundleDownloadInfo.errCode; GetFailData and the Failed message print them
    /// by name.
    /// </summary>
    public enum BundleDownLoadError
    {
        def = 0, //默认
        cache = 1, //缓存
        download = 2, //下载
        write = 3, //写入
        succeed = 4, //成功
        isNotLoading = 5,
        saveBundle = 6,
        loadError = 7,
        headError = 8
    }


    /// <summary>
    /// Holds the state of one bundle download: its file name and destination path, plus a byte
    /// buffer that InitData sizes and AppendData fills. DataLength counts the bytes already
    /// received, and DownloadBundleFileByAB sends it as a Range offset.
    /// </summary>
    public class BundleDownloadInfo : IDisposable
    {
        public string Name { get; set; } = string.Empty;
        public string DestPath { get; set; } = string.Empty;
        public BundleInfo Info { get; set; }
        public byte[] Data { get; set; } = null;
        public long TotalLength { get; set; } = 0;
        public long DataLength{ get; private set; } = 0;
        public UnityEngine.AssetBundle AB { get; set; } = null;
        public IEnumerator iter;
        public WWW www;
        public BundleDownLoadError errCode;

        /// <summary>
        /// Holds the bundle name without the ".bundle" suffix; it is hashed for WriteLoaderBundleID
        /// and shown in failure reports.
        /// </summary>
        public string InfoName { get; set; } = string.Empty;

        public BundleDownloadInfo(BundleInfo info)
        {
            errCode = BundleDownLoadError.def;
            Info = info;
            InfoName = info.Name;
            // For example, a bundle named "ui/main" gives Name "ui/main.bundle", and DestPath is
            // built from that file name by IOHelper.ExternalPath.
            string fileName = string.Format("{0}{1}", info.Name, ".bundle");
            Name = fileName;
            DestPath = IOHelper.ExternalPath(fileName);
            TotalLength = 0;
            DataLength = 0;

        }
        /// <summary>
        /// Copies all of bytes into Data starting at DataLength, then moves DataLength forward by
        /// len. Data must already be sized by InitData and must have room after DataLength, or
        /// CopyTo throws. Example: with DataLength 100 and a 50-byte chunk, the bytes land at
        /// 100..149 and DataLength becomes 150.
        /// </summary>
        public void AppendData(byte[] bytes,long len)
        {
            bytes.CopyTo(Data, DataLength);
            DataLength += len;
        }
        /// <summary>
        /// Allocates a new buffer of len bytes and records len as TotalLength; DataLength is left
        /// unchanged.
        /// </summary>
        public void InitData(long len)
        {
            Data = new byte[len];
            TotalLength = len;
        }
        /// <summary>
        /// Sets both counters to zero, zeroes the buffer contents while keeping the array, and
        /// deletes any file at DestPath. The next attempt therefore sends no Range header.
        /// </summary>
        public void CleanData()
        {
            DataLength = 0;
            TotalLength = 0;
            if(Data != null)
            Array.Clear(Data, 0, Data.Length);
            if(File.Exists(DestPath))
            {
                File.Delete(DestPath);
            }
        }

        /// <summary>
        /// Zeroes the buffer and drops the BundleInfo reference; the file at DestPath and the AB
        /// and www fields are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (Data != null)
                Array.Clear(Data, 0, Data.Length);
            Info = null;
        }
    }
    public class BundleBGDownLoad
    {
        /// <summary>
        /// While this is true, DownloadBundleFileByAB waits before starting a request and aborts
        /// any request in flight. When it clears, the attempt is repeated without counting as a
        /// failure.
        /// </summary>
        public static bool Abort { get; set; } = false;

        /// <summary>
        /// Completed receives a "remaining/total" string, for example "12/40" when 12 of the 40
        /// bundles queued by InitDatabase are still waiting. Failed receives failCount followed by
        /// the joined name:code pairs.
        /// </summary>
        public static event Action<string> Completed;
        public static event Action<string> Failed;
        public static event Action<string,BundleDownLoadError> BGDownLoadBundleFailEvent;
        public static event Action<BundleDownloadInfo> DownLoadBundleEvent;

        /// <summary>
        /// DownLoadBundleFiles builds its queue first and then checks this once per frame; nothing
        /// is fetched until it becomes true.
        /// </summary>
        public static bool BeginBGDownLoad { get; set; } = false;


        private BundleDatabase database = null;
        private BundleVersion version = null;
        private BundleLoader loader = null;

        /// <summary>
        /// Static queue of bundles still to fetch. InitDatabase fills it, the download loop drains
        /// it, and its count decides NeedDownLoad and BGDownLoadState.
        /// </summary>
        private static Queue<BundleInfo> prepareLoadList = new Queue<BundleInfo>();
        /// <summary>
        /// Maps bundle name hashes to whether the bundle is recorded as downloaded. The loader file
        /// and successful writes set true; InitDatabase sets false when it queues a bundle.
        /// </summary>
        public static Dictionary<int, bool> loadedList = new Dictionary<int, bool>();
        private Dictionary<int, BundleInfo> loadedBundleInfoList = new Dictionary<int, BundleInfo>();

        /// <summary>
        /// Every bundle that used up its attempts is added to this list and stays there.
        /// RetryBGDownLoadBundle resets only failCount and failMark.
        /// </summary>
        private static List<BundleDownloadInfo> failDownloadList = new List<BundleDownloadInfo>();
        private static int failCount = 0;
        private static bool failMark = false;

        /// <summary>
        /// The queue size right after InitDatabase, used as the total in Completed progress
        /// strings.
        /// </summary>
        private int downLoadCount = 0;

        /// <summary>
        /// Base address that RemoteUrl joins to each bundle file name; OpenBGDownLoadBunlde
        /// replaces it.
        /// </summary>
        private static string downloadURL = "http://203.0.113.10:10083/android/default/";

        /// <summary>
        /// An empty value makes the LoadedFilePath getter resolve the path from loadedFileName.
        /// </summary>
        private static string loadedFilePath = string.Empty;
        private static string loadedFileName = "ZL_Loader";

        /// <summary>
        /// While this is true, the download loop only idles in half-second steps, so bundles are
        /// fetched only after it is set to false.
        /// </summary>
        private static bool loadBundleByMain = true;
        private static bool isOpen = false; 
        private static bool downLoadByCarrierData = true;

        private static bool isCopyUsedBundle = false;

        /// <summary>
        /// Set while the loader file is open. InitLoaderData waits for it to clear, but a
        /// WriteLoaderBundleID call made while it is set returns without writing or marking the
        /// hash.
        /// </summary>
        private static bool isWriteID = false;

        public static bool LoadBundleByMain
        {
            get { return loadBundleByMain; }
            set { loadBundleByMain = value; }
        }

        public static string DownloadURL
        {
            get { return downloadURL; }
            set
            {
                downloadURL = value;
            }
        }

        public static bool IsOpen
        {
            get { return isOpen; }
            set
            {
                isOpen = value;
            }
        }

        public static bool DownLoadByCarrierData
        {
            get { return downLoadByCarrierData; }
            set
            {
                downLoadByCarrierData = value;
            }
        }

        public static bool IsCopyUsedBundle
        {
            get { return isCopyUsedBundle; }
            set
            {
                isCopyUsedBundle = value;
            }
        }

        /// <summary>
        /// On platforms other than the four that InitLoaderPath handles, the path stays empty, so
        /// each read calls InitLoaderPath again and returns an empty string.
        /// </summary>
        public static string LoadedFilePath
        {
            get
            {
                if (loadedFilePath == string.Empty)
                {
                    InitLoaderPath(loadedFileName);
                }
                return loadedFilePath;
            }
            set { loadedFilePath = value; }
        }

        public static Queue<BundleInfo> PrepareLoadList
        {
            get { return BundleBGDownLoad.prepareLoadList; }
        }
        /// <summary>
        /// AssetManager.Loader must be a BundleLoader; otherwise the as-cast gives null and reading
        /// Database throws. The loader file is replayed to the end before StarUpdate, so the queue
        /// built later already skips bundles fetched in earlier sessions.
        /// </summary>
        public  IEnumerator Initialize()
        {
            if (BundleBGDownLoad.IsOpen == true)
            {
                loader = AssetManager.Loader as BundleLoader;
                database = loader.Database;
                version = loader.Version;
                IEnumerator iter = InitLoaderData();
                while(iter.MoveNext())
                {
                    yield return iter.Current;
                }
                StarUpdate();
            }
             
               
        }

        /// <summary>
        /// Must run before Initialize, because Initialize checks IsOpen and does nothing while it
        /// is false.
        /// </summary>
        public static void OpenBGDownLoadBunlde(string url, bool carrierData)
        {
            IsOpen = true;
            DownloadURL = url;
            DownLoadByCarrierData = carrierData;
        }

        public  void StarUpdate()
        {
            Launcher.StartCoroutineE(DownLoadBundleFiles);
        }

        /// <summary>
        /// Normalizes the path with IOHelper.AdjustUrl and joins it onto DownloadURL.
        /// </summary>
        public static string RemoteUrl(string assetPath)
        {
            assetPath = IOHelper.AdjustUrl(assetPath);
            return IOHelper.Combine(DownloadURL, assetPath);
        }

        /// <summary>
        /// A hash that is missing counts as not loaded, the same as one queued by InitDatabase with
        /// false.
        /// </summary>
        public static bool IsLoad(int nameHash)
        {
            bool isLoad = false;
            if (loadedList.TryGetValue(nameHash, out isLoad))
            {
                return isLoad;
            }
            else
            {
                return false;
            }
        }
        public static void SetLoad(int nameHash, bool value)
        {
            loadedList[nameHash] = value;
        }
        public static bool NeedDownLoad()
        {
            if (BundleBGDownLoad.prepareLoadList.Count > 0)
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Returns 0 whenever bundles remain queued, even while a failure pauses the loop. It
        /// returns 1 when the queue is empty with a failure pending, and 2 when the queue is empty
        /// with none.
        /// </summary>
        public static int BGDownLoadState()
        {
            if (BundleBGDownLoad.prepareLoadList.Count > 0)
            {
                return 0;
            }
            else if (failMark)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Example: with failCount 1 and one entry "ui/main", the result is "failCount :
        /// 1\nui/main:download\n". After a retry the list can hold more entries than failCount.
        /// </summary>
        public static string GetFailData()
        {
            string msg = string.Format("failCount : {0}\n", failCount);
            for(int i = 0;i< failDownloadList.Count;i++)
            {
                msg = string.Format("{0}{1}:{2}\n", msg, failDownloadList[i].InfoName, failDownloadList[i].errCode.ToString());
            }
            return msg;
        }
        /// <summary>
        /// Forwards the yields from InitDatabase and stops early if it yields CoroutineState.Break.
        /// Each pass of the main loop then handles at most one bundle, and it ends only when the
        /// queue is empty.
        /// </summary>
        private IEnumerator DownLoadBundleFiles()
        {
            IEnumerator iterInitDatabase = InitDatabase();
            while (iterInitDatabase.MoveNext())
            {
                if (CoreUtility.Is<CoroutineState>(iterInitDatabase.Current, CoroutineState.Break))
                    break;
                yield return iterInitDatabase.Current;
            };
            while (!BundleBGDownLoad.BeginBGDownLoad)
            {
                yield return null;
            }
            if (prepareLoadList.Count > 0)
            {
                while (true)
                {
                    if (prepareLoadList.Count == 0)
                    {
                        break;
                    }
                    else if (failMark)
                    {
                        // A bundle that failed all its attempts sets failMark, and the loop then
                        // only waits until RetryBGDownLoadBundle clears it.
                        yield return new WaitForSeconds(2.0f);
                    }
                    else
                    {
                        // This wait skips the rest of the pass: after two seconds offline, the
                        // loop checks again from the top.
                        if (Application.internetReachability == NetworkReachability.NotReachable)
                        {
                            yield return new WaitForSeconds(2.0f);
                            continue;
                        }
                        // When carrier data is not allowed, any connection other than a local area
                        // network idles for two seconds and leaves the bundle queued.
                        if (!DownLoadByCarrierData && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
                        {
                            yield return new WaitForSeconds(2.0f);
                        }
                        else if (loadBundleByMain)
                        {
                            yield return new WaitForSeconds(0.5f);
                        }
                        else
                        {
                            // A dequeued bundle already recorded, or one that loader.isLoad
                            // reports by Id, counts as done without a request. In the second case
                            // its hash is also written to the loader file.
                            BundleInfo bundleInfo = prepareLoadList.Dequeue();
                            int bundleNameHash = IOHelper.PathHashCode(bundleInfo.Name);
                            if(IsLoad(bundleNameHash))
                            {
                                if (null != Completed)
                                {
                                    Completed(string.Format("{0}/{1}", prepareLoadList.Count, downLoadCount));
                                }

                            }
                            else if (loader.isLoad(bundleInfo.Id))
                            {
                                WriteLoaderBundleID(bundleNameHash);
                                if (null != Completed)
                                {
                                    Completed(string.Format("{0}/{1}", prepareLoadList.Count, downLoadCount));
                                }
                            }
                            else
                            {
                                // Runs the download inline, so the next bundle is not dequeued
                                // until every attempt for this one has finished.
                                BundleDownloadInfo bundleDownloadInfo = new BundleDownloadInfo(bundleInfo);
                                IEnumerator iter = DownloadBundleFileByAB(bundleDownloadInfo);
                                while (iter.MoveNext())
                                {
                                    if (CoreUtility.Is<CoroutineState>(iter.Current, CoroutineState.Break))
                                        break;
                                    yield return iter.Current;
                                }
                            }
                        }
                    }
                }
            
            }

        }

        private IEnumerator DownloadBundleFileByAB(BundleDownloadInfo bundleDownloadInfo)
        {
            
            BundleInfo bundleInfo = bundleDownloadInfo.Info;
            // Gives the same text as bundleDownloadInfo.Name.
            string bundleName = string.Format("{0}{1}",bundleInfo.Name, ".bundle");
            string url = RemoteUrl(bundleName);
            LauncherManager.LLog.Log.Error("PWTest BGDownLoad:DownloadBundleFile ==> url : " + url + "\n ==> " + bundleName);
            // Only request errors use up one of the three attempts; aborts do not.
            int _failCount = 0;
            int maxFail = 3;

            while (_failCount < maxFail)
            {
                while (Abort)
                {
                    yield return null;
                }
                // The version and CRC let Unity's AssetBundle request use its cache for that
                // version and check the downloaded data against the CRC.
                UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.GetAssetBundle(url, bundleInfo.Version, bundleInfo.CRC);
                request.timeout = 60;
                
                // Asks to resume from DataLength with an HTTP Range header. After a failure,
                // CleanData resets DataLength to zero, so the next attempt requests the whole
                // file.
                if (bundleDownloadInfo.DataLength != 0)
                {
                    request.SetRequestHeader("Range", "bytes=" + bundleDownloadInfo.DataLength + "-");
                }
                
                request.Send();
                // Polls once per frame. The request is aborted and disposed when Abort is raised,
                // so the check below must test Abort before it touches request.
                while (!request.isDone)
                {
                    if (Abort)
                    {
                        LauncherManager.LLog.Log.Error("PWTest:BGDownloadBundleFile Abort : " + bundleName);
                        request.Abort();
                        request.Dispose();
                        request = null;
                        break;
                    }
                    yield return null;
                }

                if (Abort)
                {
                    continue;
                }
                else
                if (request.isDone)
                {
                    // An empty error means success. The downloaded bundle is not read here; only
                    // the hash of InfoName is recorded, which marks it loaded for later runs.
                    if (string.IsNullOrEmpty(request.error))
                    {
                        request.Dispose();
                        bundleDownloadInfo.errCode = BundleDownLoadError.succeed;
                        WriteLoaderBundleID(IOHelper.PathHashCode(bundleDownloadInfo.InfoName));
                        if (null != Completed)
                        {
                            Completed(prepareLoadList.Count + "/" + downLoadCount);
                        }
                        break;
                    }
                    else
                    {
                        LauncherManager.LLog.Log.Error("PWTest:BGDownloadBundleFile:UnityWebRequest error unknow error or code \n url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + _failCount+ " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                        ++_failCount;
                        bundleDownloadInfo.errCode = BundleDownLoadError.download;
                        bundleDownloadInfo.CleanData();
                        request.Dispose();
                        continue;
                    }
                }
                else
                {
                    LauncherManager.LLog.Log.Error("PWTest:BGDownloadBundleFile:UnityWebRequest error is not done ==> url : " + url + "\n ==>  request.error : " + request.error + " ==> failCount : " + _failCount + " ==> request.responseCode + " + request.responseCode + "\n" + bundleName);
                    ++_failCount;
                    bundleDownloadInfo.errCode = BundleDownLoadError.download;
                    bundleDownloadInfo.CleanData();
                    request.Dispose();
                    continue;
                }

            }
            // After three failures the bundle is reported once through Failed and the coroutine
            // ends; the caller waits on failMark before the next queued bundle.
            if (_failCount >= maxFail)
            {
                bundleDownloadInfo.errCode = BundleDownLoadError.download;
                BGDownLoadBundleFail(bundleDownloadInfo);
            }
        }


        /// <summary>
        /// Builds the queue in two passes. First come the bundles listed in the UseABList text
        /// resource, in file order. Then come the other database bundles that are not recorded, not
        /// shipped in the package and not already queued. Each line of the resource must be a
        /// decimal original-name hash; any other text makes int.Parse throw and ends the coroutine.
        /// </summary>
        private IEnumerator InitDatabase()
        {
            int count = 0;
            TextAsset txtData = Resources.Load<TextAsset>("UseABList");
            if (txtData)
            {
                string[] lines = txtData.text.Split(new char[2] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lines.Length; ++i)
                {
                    int originalBundleNameHash = int.Parse(lines[i]);
                    BundleInfo bundleInfo = database.GetBundleInfoByOriginalName(originalBundleNameHash);
                    if (null != bundleInfo)
                    {
                        int bundleNameHash = IOHelper.PathHashCode(bundleInfo.Name);
                        if (!IsLoad(bundleNameHash) && !BundleLoader.HasBundleInPackage(bundleNameHash))
                        {
                            prepareLoadList.Enqueue(bundleInfo);
                            SetLoad(bundleNameHash, false);
                            ++count;
                        }
                    }
                    else
                    {
                        Debug.LogError("PWTestInitDatabase not found : " + originalBundleNameHash+" ==> "+lines.Length+"/"+count);
                    }
                }
            }

            yield return null;
            // count is reused here as a loop counter. It starts at 0, so the loop yields a frame
            // at entries 0, 1000, 2000 and so on.
            count = 0;
            BundleInfo[] bundleInfos = database.BundleInfos;
            for (int i = 0; i < bundleInfos.Length; ++i)
            {
                BundleInfo bundleInfo = bundleInfos[i];
                int bundleNameHash = IOHelper.PathHashCode(bundleInfo.Name);
                int originalBundleNameHash = bundleInfo.OriginalNameHash;
                // prepareLoadList.Contains scans the whole queue, so each check costs time in
                // proportion to the queue length.
                if (!IsLoad(bundleNameHash) && !BundleLoader.HasBundleInPackage(bundleNameHash) && !prepareLoadList.Contains(bundleInfo))
                {
                    prepareLoadList.Enqueue(bundleInfo);
                    SetLoad(bundleNameHash, false);
                }
                if (count++ % 1000 == 0)
                {
                    yield return null;
                }
            }
            // Taken after both passes, so it counts every bundle queued this session.
            downLoadCount = prepareLoadList.Count;


            yield break;
        }
        /// <summary>
        /// Waits for any write in progress to finish, then marks true every hash stored in the
        /// loader file. OpenOrCreate creates an empty file on first run, so the Exists check that
        /// follows always finds the file.
        /// </summary>
        private IEnumerator InitLoaderData()
        {
            while(isWriteID)
            {
                yield return null;
            }
            try
            {
                isWriteID = true;
                FileStream reader = File.Open(LoadedFilePath, FileMode.OpenOrCreate);
                if (File.Exists(LoadedFilePath))
                {
                    Debug.Log(string.Format("file Exists = {0}", LoadedFilePath));

                }
                StreamReader sr = new StreamReader(reader);
                string name;

                // Each line holds one bundle name hash written by WriteLoaderBundleID; a line that
                // does not parse throws and is caught below, which clears isWriteID.
                while ((name = sr.ReadLine()) != null)
                {
                    SetLoad(int.Parse(name),true);
                }
                OutputSystemInfo();
                sr.Dispose();
                sr.Close();

                reader.Dispose();
                reader.Close();
                isWriteID = false;
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("can't Create file = {0},\n{1}", LoadedFilePath, e));
                isWriteID = false;
            }
        }

        /// <summary>
        /// Android, iOS and the Windows editor use persistentDataPath, and the Windows player uses
        /// dataPath, giving "&lt;folder&gt;/ZL_Loader.txt". The other listed platforms leave the
        /// path empty.
        /// </summary>
        private static void InitLoaderPath(string loaderName)
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    LoadedFilePath = string.Format("{0}/{1}.txt", Application.persistentDataPath,  loaderName);
                    break;
                case RuntimePlatform.IPhonePlayer:
                    LoadedFilePath = string.Format("{0}/{1}.txt", Application.persistentDataPath, loaderName);
                    break;
                case RuntimePlatform.WindowsPlayer:
                    LoadedFilePath = string.Format("{0}/{1}.txt", Application.dataPath, loaderName);
                    break;
                case RuntimePlatform.WindowsEditor:
                    LoadedFilePath = string.Format("{0}/{1}.txt", Application.persistentDataPath, loaderName);
                    break;
                case RuntimePlatform.OSXEditor:
                    break;
                case RuntimePlatform.PS3:
                    break;
                case RuntimePlatform.XBOX360:
                    break;
            }
        }

        /// <summary>
        /// Returns at once for a hash already marked true. Otherwise it creates the file if it is
        /// missing, appends the hash as one decimal line and marks it true in loadedList. This
        /// method and InitLoaderData are the only places here that touch the file, so each line is
        /// exactly one hash.
        /// </summary>
        public static void WriteLoaderBundleID(int loaderBundleNameHash)
        {
            
            try
            {
                lock (loadedList)
                {
                    if (IsLoad(loaderBundleNameHash) == true)
                    {
                        return;
                    }
                }
                if (!isWriteID)
                {
                    isWriteID = true;

                    if (!File.Exists(BundleBGDownLoad.LoadedFilePath))
                    {
                        FileStream writer = File.Create(BundleBGDownLoad.LoadedFilePath);
                        if (null != writer)
                        {
                            writer.Dispose();
                            writer.Close();
                        }
                    }
                    FileStream appendStream = File.Open(BundleBGDownLoad.LoadedFilePath, FileMode.Append);
                    if (null !=appendStream)
                    {
                        using (StreamWriter writer = new StreamWriter(appendStream))
                        {
                            if (null != writer)
                            {
                                writer.WriteLine(loaderBundleNameHash);
                                writer.Flush();
                                writer.Dispose();
                                writer.Close();
                            }

                        }
                        appendStream.Dispose();
                        appendStream.Close();
                    }
                    lock (loadedList)
                    {
                        loadedList[loaderBundleNameHash] = true;
                    }
                    isWriteID = false;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("PWTest:NoWrite:WriteLoaderBundleID file = {0},\n{1}", LoadedFilePath, e));
                isWriteID = false;
            }
            
        }
        /// <summary>
        /// The pairs are joined without separators. Example: failCount 2 with entries "a" and "b"
        /// sends Failed "2a:downloadb:download".
        /// </summary>
        private void BGDownLoadBundleFail(BundleDownloadInfo bundleDownloadInfo)
        {
            failDownloadList.Add(bundleDownloadInfo);
            failCount++;
            failMark = true;
            string str = "";
            for (int i = 0; i < failDownloadList.Count; i++)
            {
                str += failDownloadList[i].InfoName + ":" + failDownloadList[i].errCode.ToString();
            }
            Debug.LogError("PWTest : BGDownLoadBundleFail is " + bundleDownloadInfo.InfoName + " : " + bundleDownloadInfo.errCode.ToString() + "\n ==> failData is " + str);
            if (null != Failed)
            {
                Failed(failCount + str);
            }
        }

        /// <summary>
        /// Clearing failMark resumes the download loop within two seconds. The failed bundle was
        /// already dequeued, so this loop does not fetch it again.
        /// </summary>
        public static void RetryBGDownLoadBundle()
        {
            failMark = false;
            failCount = 0;
        }

        /// <summary>
        /// Logs the current time, the Unity version and device and graphics details; it runs once,
        /// after the loader file has been read.
        /// </summary>
        private void OutputSystemInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("日志记录开始时间: {0}, 版本: {1}.", System.DateTime.Now.ToString(), Application.unityVersion);
            string str = SystemInfo.operatingSystem + " "
            + SystemInfo.processorType + " "
            + SystemInfo.processorCount + " 存储容量:"
            + SystemInfo.systemMemorySize + " 图形设备: "
            + SystemInfo.graphicsDeviceName + " 供应商: "
            + SystemInfo.graphicsDeviceVendor + " 存储容量: "
            + SystemInfo.graphicsMemorySize + " "
            + SystemInfo.graphicsDeviceVersion + " 设备名称: "
            + SystemInfo.deviceName + " 包名: "
            + Application.identifier;
            Debug.Log(string.Format("{0}\n{1}", sb.ToString(), str));
        }
    }
}
