/*
 * Works out which version the app runs and which files it loads first. Load reads the built-in
 * version file through WWW, then tries an external copy from disk. It compares the two as packed
 * numbers and takes the external one only when both are valid and differ. The lines after the
 * first line of the chosen file become BasicsLoadList. Load is a coroutine that yields
 * CoroutineState.Failed and stops when the built-in file is missing or malformed, so Version,
 * PackageMask and the list are meaningful only after it runs to the end.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using LauncherManager.Helpers;
using LauncherManager.LLog;

namespace LauncherManager.Assets.Bundle
{
    public class BundleVersion
    {
        private string version = string.Empty;
        /// <summary>
        /// Stays -1 until Load succeeds or Change is called.
        /// </summary>
        private int packageMask = -1;
        private bool external = false;

        private List<string> basicsLoadList = new List<string>();

        public string Version { get { return version; } }
        public int PackageMask { get { return packageMask; } }
        public bool External { get { return external; } }

        public List<string> BasicsLoadList { get { return basicsLoadList; } }

        public IEnumerator Load(string versionPath)
        {
            // < - - 載入內建的版本號
            var builtInVerUrl = IOHelper.BuiltinUrl(versionPath);
            var builtInVerContent = string.Empty;
            {
                var www = new WWW(builtInVerUrl);
                yield return www;

                // The byte-order mark is trimmed and line breaks are normalized before the content
                // is split on "\n".
                builtInVerContent = StringHelper.TrimBom(www.text, Encoding.UTF8);
                builtInVerContent = StringHelper.AdjustWrap(builtInVerContent);

                www.Dispose();
            }

            // An empty built-in file ends the coroutine with Failed and leaves every field
            // unchanged.
            if (string.IsNullOrEmpty(builtInVerContent))
            {
                Log.ErrorFormat("Failed to load version file: {0}", builtInVerUrl);
                yield return CoroutineState.Failed;
                yield break;
            }

            int builtinPackage = 0;
            string builtinVersion = string.Empty;
            if (!ParseVersionContent(builtInVerContent, out builtinVersion, out builtinPackage))
            {
                Log.ErrorFormat("Failed to parse version file: {0}", builtInVerUrl);
                yield return CoroutineState.Failed;
                yield break;
            }
            // - - >

            // < - - 判斷是否有外部的版本號
            int externalPackage = 0;
            string externalVersion = string.Empty;
            string externalVerContent = string.Empty;
            // Any exception here, such as a missing external file, falls back to "0.0.0". That
            // converts to 0, so the built-in version wins. An external file that fails to parse
            // leaves externalVersion empty, which also converts to 0.
            try
            {
                var externalVerPath = IOHelper.ExternalPath(versionPath);
                externalVerContent = IOHelper.ReadAllText(externalVerPath);
                externalVerContent = StringHelper.TrimBom(externalVerContent, Encoding.UTF8);
                externalVerContent = StringHelper.AdjustWrap(externalVerContent);

                ParseVersionContent(externalVerContent, out externalVersion, out externalPackage);
            }
            catch (Exception)
            {
                externalVersion = "0.0.0";
                externalPackage = 0;
            }
            // - - >

            var builtinNumber = ToNumber(builtinVersion);
            var externalNumber = ToNumber(externalVersion);
            // Built-in 1.2.0 with external 1.3.0 gives external = true. Only inequality is tested,
            // so an external version older than the built-in one is also chosen.
            external = (builtinNumber == 0 || externalNumber == 0) ? false : builtinNumber != externalNumber;

            version = external ? externalVersion : builtinVersion;
            packageMask = external ? externalPackage : builtinPackage;

            if (external)
                FillBasicsLoadList(externalVerContent);
            else
                FillBasicsLoadList(builtInVerContent);
        }

        private void FillBasicsLoadList(string content)
        {
            basicsLoadList.Clear();

            // The first line holds the version and is skipped. Empty lines are dropped, and the
            // remaining lines are kept in file order.
            var lines = content.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < lines.Length; ++i)
            {
                basicsLoadList.Add(lines[i]);
            }
        }

        /// <summary>
        /// Sets the three fields directly and leaves BasicsLoadList as it was.
        /// </summary>
        public void Change(string version, int packageMask, bool external)
        {
            this.version = version;
            this.packageMask = packageMask;
            this.external = external;
        }

        /// <summary>
        /// Packs up to the first three dot-separated parts into 16-bit fields, with the first part
        /// highest. For example, "1.2.3" gives (1&lt;&lt;32)|(2&lt;&lt;16)|3 = 4295098371. The
        /// shift depends on the part count, so "1.2" packs like "0.1.2". A part that is not a
        /// ushort returns 0 with a warning. A fourth part, the package mask, is ignored.
        /// </summary>
        public static ulong ToNumber(string version)
        {
            if (version == null || version == string.Empty) return 0;

            var parts = version.Split(new char[] { '.', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
            var count = Mathf.Min(parts.Length, 3);

            ulong number = 0;
            for (int i = 0; i < count; ++i)
            {
                ushort num = 0;
                var cell = parts[i];
                if (cell != "0" && !ushort.TryParse(cell, out num))
                {
                    Log.Warning("The version number parsing failed: " + version);
                    return 0;
                }
                number |= (ulong)num << ((count - i - 1) * 16);
            }

            return number;
        }

        /// <summary>
        /// Returns an empty string when the content fails to parse.
        /// </summary>
        public static string GetVersion(string content)
        {
            int packageMask = 0;
            string version = string.Empty;

            ParseVersionContent(content, out version, out packageMask);
            return version;
        }

        private static bool ParseVersionContent(string content, out string result, out int packageMask)
        {
            packageMask = 0;
            result = string.Empty;

            var lines = content.Split(new string[] { "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            var parts = lines[0].Split(new string[] { ".", "\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3)
            {
                Log.ErrorFormat("Failed to parse version content: {0}", content);
                return false;
            }

            if (parts.Length > 3)
            {
                var maskText = parts[3];
                if (!int.TryParse(maskText, out packageMask))
                {
                    Log.ErrorFormat("Failed to parse package index: {0}", maskText);
                    return false;
                }
            }

            result = parts[0] + "." + parts[1] + "." + parts[2];
            return true;
        }
    }
}
