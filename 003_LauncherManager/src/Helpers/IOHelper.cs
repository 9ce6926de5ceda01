/*
 * Resolves the engine's streaming-assets, persistent-data and temp-cache folders into
 * slash-normalised paths and file URLs, and wraps file reading, writing, path splitting and
 * directory creation and deletion. The static constructor runs before any member is used. It picks
 * the URL prefix for the platform, fills a shared character map, sets the six root strings and
 * creates the temp folder. Getters such as BuiltinPath join a root with a relative path cleaned by
 * AdjustPath or AdjustUrl. The path hashes read characters through the shared map, so "A\b" and
 * "a/b" hash alike.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using LLog = LauncherManager.LLog.Log;

namespace LauncherManager.Helpers
{
    public static  class IOHelper
    {
        public const char DirectorySlash = '/';

        private const char BackSlash = '\\';

        private static string urlPrefix = "file://";

        private static string builtinUrl = string.Empty;

        private static string builtinPath = string.Empty;

        private static string externalPath = string.Empty;

        private static string externalUrl = string.Empty;

        private static string tempPath = string.Empty;

        private static string tempUrl = string.Empty;

        /// <summary>
        /// Table indexed by character code that maps ASCII capitals to lowercase and backslash to
        /// forward slash; it is filled once in the static constructor and read only by HashCode.
        /// </summary>
        private static char[] pathCharMapArray = new char[ushort.MaxValue];

        private static string projectDir;

        public static string UrlPrefix
        {
            get { return urlPrefix; }
        }

        public static string ProjectDir
        {
            get { return projectDir; }
        }

        static IOHelper()
        {
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.WSAPlayerX86 || Application.platform == RuntimePlatform.WSAPlayerX64 || Application.platform == RuntimePlatform.WSAPlayerARM)
                urlPrefix += "/";
            // Drops the last six characters of dataPath, which in the editor is the project's
            // "Assets" folder, so "/proj/Assets" becomes "/proj/" with its trailing slash kept.
            projectDir = Application.dataPath.Remove(Application.dataPath.Length - 6, 6);

            for (int i = 0; i < pathCharMapArray.Length; ++i)
            {
                char ch = (char) i;
                // Only 'A' to 'Z' are shifted, by 32, so 'A' (65) maps to 'a' (97); every other
                // code maps to itself apart from the backslash.
                if (ch >= 'A' && ch <= 'Z')
                    ch += (char) 32;
                else if (ch == BackSlash)
                    ch = DirectorySlash;
                pathCharMapArray[i] = ch;
            }

            // These two roots and the external ones end in a slash via AppendSlash, so Combine
            // adds no second separator when a relative path is joined.
            builtinPath = AppendSlash(Application.streamingAssetsPath);
            builtinUrl = UrlPrefix + builtinPath;
            externalPath = AppendSlash(Application.persistentDataPath);
            externalUrl = UrlPrefix + externalPath;
            // Unlike the other roots, tempPath carries no trailing slash, so Combine inserts one
            // when TempPath or TempUrl is called.
            tempPath = Combine(Application.temporaryCachePath, "Temp");
            tempUrl = UrlPrefix + tempPath;

            try
            {
                // A failure here is logged rather than thrown, so the type still initialises and
                // later calls keep working.
                CreateDirectory(tempPath);
            }
            catch (Exception exception)
            {
                LLog.Log.Error(exception.Message);
            }

            // On Android the builtin URL drops the prefix and uses streamingAssetsPath as it
            // stands.
            if (Application.platform == RuntimePlatform.Android)
                builtinUrl = builtinPath;
        }

        public static void WriteAllBytes(string path, byte[] bytes)
        {
            // The engine's runtime refuses a zero buffer size, so the buffer is at least one byte.
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None, Math.Max(bytes.Length, 1)))
            {
                // FileMode.Create replaced any existing file, so the file ends up holding exactly
                // these bytes.
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public static void WriteAllLines(string path, string[] contents)
        {
            // Encoding.UTF8 carries a byte-order mark, which StreamWriter writes at the head of
            // the file.
            WriteAllLines(path, contents, Encoding.UTF8);
        }

        public static void WriteAllLines(string path, string[] contents, Encoding encoding)
        {
            using (StreamWriter sw = new StreamWriter(path, false, encoding))
            {
                foreach (string cells in contents)
                {
                    // WriteLine puts a line break after every entry, the last one included, so
                    // ["a","b"] yields "a\nb\n" on Unix-style newlines.
                    sw.WriteLine(cells);
                }
            }
        }

        public static void WriteAllText(string path, string contents)
        {
            WriteAllText(path, contents, Encoding.UTF8);
        }

        public static void WriteAllText(string path, string contents, Encoding encoding)
        {
            using (StreamWriter sw = new StreamWriter(path, false, encoding))
            {
                sw.Write(contents);
            }
        }

        public static void AppendAllText(string path, string contents)
        {
            // With no encoding given, StreamWriter appends in UTF-8 without a byte-order mark.
            using (TextWriter sw = new StreamWriter(path, true))
            {
                sw.Write(contents);
            }
        }

        public static void AppendAllText(string path, string contents, Encoding encoding)
        {
            using (TextWriter sw = new StreamWriter(path, true, encoding))
            {
                sw.Write(contents);
            }
        }

        public static byte[] ReadAllBytes(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                long fileLength = fs.Length;
                // The buffer is a single array indexed by int, so a file longer than int.MaxValue
                // bytes is refused before anything is allocated.
                if (fileLength > int.MaxValue)
                    throw new IOException("Reading more than 2GB with this call is not supported");
                int offset = 0;
                int count = (int) fileLength;
                byte[] bytes = new byte[fileLength];
                // Read may return fewer bytes than asked, so the loop keeps going until count
                // reaches zero; a zero return while bytes are still owed means the file ended
                // early.
                while (count > 0)
                {
                    int n = fs.Read(bytes, offset, count);
                    if (n == 0)
                        throw new IOException("Unexpected end of stream");
                    offset += n;
                    count -= n;
                }
                return bytes;
            }
        }

        public static string[] ReadAllLines(string path)
        {
            using (StreamReader sr = new StreamReader(path))
            {
                List<string> lines = new List<string>();
                // A line break at the end adds no empty entry, so "a\nb\n" gives ["a","b"], and an
                // empty file gives an empty array.
                while (!sr.EndOfStream)
                {
                    lines.Add(sr.ReadLine());
                }
                return lines.ToArray();
            }
        }

        public static string[] ReadAllLines(string path, Encoding encoding)
        {
            using (StreamReader sr = new StreamReader(path, encoding))
            {
                List<string> lines = new List<string>();
                while (!sr.EndOfStream)
                {
                    lines.Add(sr.ReadLine());
                }
                return lines.ToArray();
            }
        }

        public static string ReadAllText(string path)
        {
            return ReadAllText(path, Encoding.UTF8);
        }

        public static string ReadAllText(string path, Encoding encoding)
        {
            using (StreamReader streamReader = new StreamReader(path, encoding))
            {
                return streamReader.ReadToEnd();
            }
        }

        public static string BuiltinUrl(string path)
        {
            return Combine(builtinUrl, AdjustUrl(path));
        }

        public static string BuiltinPath(string path)
        {
            return Combine(builtinPath, AdjustPath(path));
        }

        public static string ExternalUrl(string path)
        {
            return Combine(externalUrl, AdjustUrl(path));
        }

        public static string ExternalPath(string path)
        {
            return Combine(externalPath, AdjustPath(path));
        }

        public static string TempUrl(string path)
        {
            return Combine(tempUrl, AdjustUrl(path));
        }

        public static string TempPath(string path)
        {
            return Combine(tempPath, AdjustPath(path));
        }

        public static string AdjustPath(string path)
        {
            // Backslashes become forward slashes first, because RecursiveAdjustPath only
            // recognises "/.." segments.
            return RecursiveAdjustPath(path.Replace(BackSlash, DirectorySlash));
        }

        public static string AdjustUrl(string path)
        {
            // On Android the path is returned untouched: no slash conversion and no escaping.
            if (Application.platform == RuntimePlatform.Android)
                return path;
            path = path.Replace(BackSlash, DirectorySlash);
            // Only spaces and '@' are percent-escaped; other characters pass through unchanged.
            return path.Replace(" ", "%20").Replace("@", "%40");
        }

        public static int PathHashCode(string path)
        {
            return HashCode(path, 0, path.Length);
        }

        public static int FileNameHashCode(string path)
        {
            int idx = -1;
            // Scans from the end for the last separator of either kind; when none is found idx
            // stays -1, and the hash covers the whole string.
            for (int i = path.Length - 1; i >= 0; --i)
            {
                char c = path[i];
                if (c == BackSlash || c == DirectorySlash)
                {
                    idx = i;
                    break;
                }
            }
            return HashCode(path, idx + 1, path.Length);
        }

        public static int FileNameWithoutExtHashCode(string path)
        {
            int pathLen = path.Length;
            int extIdx = pathLen;
            int idx = -1;
            // Right to left, the first '.' found marks the extension start, and the scan then
            // stops at the next separator: "a/b.c.txt" finds '.' at 5 and '/' at 1, hashing "b.c".
            for (int i = pathLen - 1; i >= 0; --i)
            {
                char c = path[i];
                if (extIdx == pathLen)
                {
                    if (c == '.')
                        extIdx = i;
                }
                else if (c == BackSlash || c == DirectorySlash)
                {
                    idx = i;
                    break;
                }
            }
            // HashCode's third argument is an exclusive end index, not a length, so this hashes
            // characters idx+1 up to extIdx-1.
            return HashCode(path, idx + 1, extIdx);
        }

        public static bool HasExtension(string path)
        {
            return Path.HasExtension(path);
        }

        public static string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public static string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        public static string ChangeExtension(string path, string extension)
        {
            return Path.ChangeExtension(path, extension);
        }

        public static string Combine(string path1, string path2)
        {
            // An empty side returns the other side as it is, so Combine("", "x") is "x" with no
            // slash added.
            if (string.IsNullOrEmpty(path2))
                return path1;
            if (string.IsNullOrEmpty(path1))
                return path2;
            char end = path1[path1.Length - 1];
            // ':' counts as a separator, so "C:" and "x" join as "C:x", while "a" and "b" join as
            // "a/b" and "a/" and "b" also join as "a/b".
            if (end != '/' && end != '\\' && end != ':')
                return string.Format("{0}{1}{2}", path1, DirectorySlash, path2);
            return string.Format("{0}{1}", path1, path2);
        }

        public static string GetDirectory(string path)
        {
            string dir = path;
            int extIdx = path.LastIndexOf('.');
            // The last segment is taken as a file only when it contains a '.'. So "a/b/c.txt"
            // gives "a/b", "a/b" stays "a/b", "c.txt" gives "", and "a/b/" gives "a/b" after
            // trimming. Only forward slashes count as separators.
            if (extIdx > 0)
            {
                int dirIdx = path.LastIndexOf(DirectorySlash);
                if (dirIdx <= 0)
                {
                    dir = string.Empty;
                }
                else if (extIdx > dirIdx)
                {
                    dir = path.Substring(0, dirIdx);
                }
            }
            if (!string.IsNullOrEmpty(dir) && dir[dir.Length - 1] == DirectorySlash)
                dir = dir.Substring(0, dir.Length - 1);
            return dir;
        }

        public static string GetPathWithoutExt(string path)
        {
            string pathWithoutExt = path;
            int dirIdx = path.LastIndexOf(DirectorySlash);
            int extIdx = path.LastIndexOf('.');
            // The dot must follow the last slash: "a/c.txt" gives "a/c", while "a.b/c" and "abc"
            // come back unchanged.
            if (dirIdx < extIdx)
            {
                pathWithoutExt = path.Substring(0, extIdx);
            }
            return pathWithoutExt;
        }

        public static string GetFileNameWithoutExt(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static string AppendSlash(string path)
        {
            if (path == null || path.Length <= 0)
                return path;
            if (!LastIsSlash(path))
                return string.Format("{0}{1}", path, DirectorySlash);
            return path;
        }

        public static bool LastIsSlash(string path)
        {
            if (path == null || path.Length <= 0)
                return false;
            char end = path[path.Length - 1];
            if (end != DirectorySlash)
                return false;
            return true;
        }

        public static void CreateDirectory(string path)
        {
            // An existing folder or file at the path leaves everything as it is.
            if (Directory.Exists(path) || File.Exists(path))
                return;
            // The path is reduced to its folder part, so "x/y/z.txt" creates "x/y", while "x/y/z"
            // creates "x/y/z".
            string dir = GetDirectory(path);
            if (string.IsNullOrEmpty(dir))
                return;
            string[] folders = dir.Split(DirectorySlash);
            // A folder part with no forward slash makes no folder at all, so a single name such as
            // "logs" is not created.
            if (folders.Length <= 1)
                return;
            string p = folders[0];
            for (int i = 1; i < folders.Length; i++)
            {
                // Prefixes grow one segment at a time ("x", then "x/y"), so each parent exists
                // before its child is made; a rooted path starts from an empty first segment, so
                // the prefix begins with "/".
                p = string.Format("{0}{1}{2}", p, DirectorySlash, folders[i]);
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
            }
        }

        public static void DeleteEmptyDirectory(string dir)
        {
            DeleteEmptyDirectory(new DirectoryInfo(dir));
        }

        public static void DeleteDirectory(string dir)
        {
            DeleteDirectory(new DirectoryInfo(dir));
        }

        public static long GetFileSize(string sFullName)
        {
            long lSize = 0;
            // A missing file reports 0, the same as an empty file.
            if (File.Exists(sFullName))
                lSize = new FileInfo(sFullName).Length;
            return lSize;
        }

        public static float GetFileSizeM(string sFullName)
        {
            // Bytes are divided by 1,048,576, so 3,145,728 bytes give 3.0.
            return GetFileSize(sFullName) / 1024f / 1024f;
        }

        public static void GetAllFileName(string sFullName, List<string> nameList)
        {
            if (nameList == null)
            {
                nameList = new List<string>();
            }

            DirectoryInfo theFolder = new DirectoryInfo(sFullName);

            FileSystemInfo[] fileInfo = theFolder.GetFileSystemInfos();

            // Depth-first: a subfolder's files are added when that entry is reached, in the order
            // GetFileSystemInfos returns entries, and folders themselves are never added.
            foreach (FileSystemInfo NextFolder in fileInfo)
            {
                if (NextFolder is DirectoryInfo)
                {
                    GetAllFileName(NextFolder.FullName, nameList);
                }
                else
                {
                    nameList.Add(NextFolder.FullName);
                }
            }
        }

        private static void DeleteEmptyDirectory(DirectoryInfo di)
        {
            if (di == null || !di.Exists)
                return;
            // Children are handled first and the subfolder list is fetched again afterwards, so a
            // parent whose only subfolders were just removed is itself removed in the same pass.
            DirectoryInfo[] dis = di.GetDirectories();
            for (int i = 0; i < dis.Length; i++)
            {
                DeleteEmptyDirectory(dis[i]);
            }
            FileInfo[] fis = di.GetFiles();
            // A folder is removed only when it holds neither files nor folders.
            if (fis.Length == 0 && di.GetDirectories().Length == 0)
                di.Delete();
        }

        private static void DeleteDirectory(DirectoryInfo di)
        {
            if (di == null || !di.Exists)
                return;
            // Deletion runs bottom-up, emptying files and subfolders first, because
            // DirectoryInfo.Delete with no argument throws on a non-empty folder.
            DirectoryInfo[] dis = di.GetDirectories();
            for (int i = 0; i < dis.Length; i++)
            {
                DeleteDirectory(dis[i]);
            }
            FileInfo[] fis = di.GetFiles();
            for (int i = 0; i < fis.Length; i++)
            {
                fis[i].Delete();
            }
            di.Delete();
        }

        private static string RecursiveAdjustPath(string path)
        {
            int idx = path.IndexOf("..");
            // Only a ".." right after a slash and not at the start is collapsed; "../a" and "a..b"
            // come back unchanged.
            if (idx <= 0 || path[idx - 1] != DirectorySlash)
                return path;
            string s1 = path.Substring(0, idx - 1);
            int lastIdx = s1.LastIndexOf(DirectorySlash);
            string s2 = path.Substring(idx + 2);
            // With no earlier slash the leading segment is dropped together with the "..", so
            // "a/../c" gives "/c".
            if (lastIdx <= 0)
                return s2;
            // "a/b/../c" gives s1 "a/b", lastIdx 1 and s2 "/c", producing "a/c"; the recursion
            // then handles any further "..".
            path = s1.Substring(0, lastIdx) + s2;
            return RecursiveAdjustPath(path);
        }

        private static int HashCode(string str, int index, int length)
        {
            int nHashCode = 0;
            for (int i = index; i < length; ++i)
                nHashCode = (nHashCode << 5) - nHashCode + pathCharMapArray[str[i]];
            return nHashCode;
        }
    }
}
