/*
 * Holds process-wide static state for the scanner (settings, the license object, file lists, the
 * cloud scan form and a persistent hash cache) and offers helpers for hashing files and formatting
 * sizes, durations and paths. The static constructor builds the shared stores before any member is
 * used. ResolveHashCache sits in front of ComputeFileSha1: it reuses a stored hash while two
 * caller-supplied check strings still match the ones saved with it, and otherwise rehashes and
 * sets SHA1CacheChanged. ValidateLicense loads three saved settings into License and compares two
 * values that License produces.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using DupeModels;

namespace FileScanner
{
    [StandardModule]
    internal sealed class AppState
    {
        public const string xAppReleaseDate = "20190204";

        public static LicenseManager License;
        public static bool ChkLicense;

        public static string AppVersion;
        public static Language xSettings;
        public static Language Lang;

        public static string SearchFor;
        public static string Searched;
        /// <summary>
        /// The static constructor does not create these lists, so they stay null until something
        /// assigns them.
        /// </summary>
        public static List<FileEntry> FilesDB;
        public static List<FileEntry> DupesList;
        public static List<EmptyFileEntry> EmptyFilesDB;
        public static List<string> ProtectFolders;
        public static DriveSync.DriveClient GScan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty(nameof(DBoxScan))]
        private static ScanForm _DBoxScan;
        public static List<FileEntry> CloudFileList;

        public static string SelFolder;
        public static List<string> PicFormats;

        /// <summary>
        /// Keyed by file path, each value has the form "hash]_[firstCheck]_[secondCheck", as
        /// written by ResolveHashCache.
        /// </summary>
        public static Language SHA1Cache;
        public static bool SHA1CacheChanged;

        static AppState()
        {
            License = new LicenseManager(Conversions.ToInteger("0"), "<license-product-key>");
            AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            xSettings = new Language();
            Lang = new Language();
            CloudFileList = new List<FileEntry>();
            PicFormats = new List<string>(new string[] {
            "<pic-format-1>",
            "<pic-format-2>",
            "<pic-format-3>",
            "<pic-format-4>",
            "<pic-format-5>",
            "<pic-format-6>",
            "<pic-format-7>",
            "<pic-format-8>",
            "<pic-format-9>",
            "<pic-format-10>",
            "<pic-format-11>",
            "<pic-format-12>",
            "<pic-format-13>",
            "<pic-format-14>",
            "<pic-format-15>",
            "<pic-format-16>",
            "<pic-format-17>"
        });
            SHA1Cache = new Language();
            SHA1CacheChanged = false;
        }

        public static ScanForm DBoxScan
        {
            get
            {
                return _DBoxScan;
            }
            // Synchronized on a static accessor locks on the type, so concurrent sets are
            // serialized, but the getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _DBoxScan = value;
        }

        public static string ComputeFileHmacSha1(string path)
        {
            string result;
            try
            {
                string hex;
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The key is the UTF-16 bytes of the key string, so changing the string or the
                    // encoding changes every digest.
                    byte[] key = new UnicodeEncoding().GetBytes("<hmac-key>");
                    using (HMACSHA1 hmac = new HMACSHA1(key, true))
                        hex = BitConverter.ToString(hmac.ComputeHash(stream));
                }
                // BitConverter gives uppercase pairs such as "AB-CD-..."; removing the dashes
                // leaves 40 hex characters for the 20-byte digest.
                result = hex.Replace("-", "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any failure, such as a missing, locked or denied file, yields "", which callers
                // must treat as no hash.
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static string ResolveHashCache(string path, string firstCheck, string secondCheck)
        {
            string hash;
            // The sentinel is passed as the default, so getting it back means the path has no
            // entry yet.
            bool cached = Operators.CompareString(SHA1Cache.GetValue(path, "~!@#$%^&abcdefg"), "~!@#$%^&abcdefg", false) != 0;
            if (cached)
            {
                string[] parts = Strings.Split(SHA1Cache.GetValue(path, ""), "]_[", -1, CompareMethod.Binary);
                // The non-short-circuit "|" evaluates both comparisons, and a difference in either
                // one forces a rehash. For example, a stored "ABC]_[100]_[t1" checked with "100"
                // and "t2" counts as changed.
                bool changed = Operators.CompareString(firstCheck, parts[1], false) != 0 | Operators.CompareString(secondCheck, parts[2], false) != 0;
                if (changed)
                {
                    // A failed read returns "", which is not cached, so the file is read again
                    // next time.
                    hash = AppState.ComputeFileSha1(path);
                    if (Operators.CompareString(hash, "", false) != 0)
                    {
                        SHA1Cache.SetValue(path, hash + "]_[" + firstCheck + "]_[" + secondCheck);
                    }
                    // The flag is set even when hashing failed and nothing was stored.
                    SHA1CacheChanged = true;
                }
                else
                {
                    // A cache hit returns the stored hash without opening the file.
                    hash = parts[0];
                }
            }
            else
            {
                hash = AppState.ComputeFileSha1(path);
                if (Operators.CompareString(hash, "", false) != 0)
                {
                    SHA1Cache.SetValue(path, hash + "]_[" + firstCheck + "]_[" + secondCheck);
                }
                SHA1CacheChanged = true;
            }
            return hash;
        }

        public static string ComputeFileSha1(string path)
        {
            string result;
            try
            {
                string hex;
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
                        hex = BitConverter.ToString(sha1.ComputeHash(stream));
                }
                result = hex.Replace("-", "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static string FormatFileSize(long size)
        {
            double unit = 1024.0;
            double value = size;
            string[] units = {
        "B",
        "KB",
        "MB",
        "GB",
        "TB",
        "PB"
    };
            int index = 0;
            // The comparison is strict, so exactly 1024 stays "1024 B", while 1536 is divided once
            // and shows as "1.5 KB". Values are rounded to two decimals.
            while (value > unit)
            {
                value /= unit;
                index = checked(index + 1);
            }
            return string.Format("{0} {1}", Math.Round(value, 2), units[index]);
        }

        public static string GetParentFolder(string path)
        {
            string result;
            bool noSeparator = Strings.InStr(path, "\\", CompareMethod.Binary) == 0;
            if (noSeparator)
            {
                result = path;
            }
            else
            {
                // "C:\a\b.txt" gives "C:\a", and a path with no backslash is returned unchanged.
                result = path.Substring(0, path.LastIndexOf("\\"));
            }
            return result;
        }

        public static string GetFileNameFromPath(string path)
        {
            string result;
            // InStrRev is 1-based and returns 0 when there is no backslash. For "C:\a\b.txt" it
            // finds 5, and Mid from 6 gives "b.txt". A path with no backslash yields "", unlike
            // GetParentFolder.
            int position = Strings.InStrRev(path, "\\", -1, CompareMethod.Binary);
            bool noSeparator = position == 0;
            if (noSeparator)
            {
                result = "";
            }
            else
            {
                result = Strings.Mid(path, checked(position + 1));
            }
            return result;
        }

        public static string FormatDuration(TimeSpan duration)
        {
            string result;
            // Only the Hours component is tested, and no part is zero-padded, so 1 h 2 m 5 s gives
            // "1:2:5" and 65 seconds gives "1:5".
            bool hasHours = duration.Hours > 0;
            if (hasHours)
            {
                result = string.Format("{0}:{1}:{2}", duration.Hours, duration.Minutes, duration.Seconds);
            }
            else
            {
                result = string.Format("{0}:{1}", duration.Minutes, duration.Seconds);
            }
            return result;
        }

        public static string GetNumberName(string number)
        {
            string result;
            try
            {
                string[] names = {
            "",
            "September",
            "October",
            "November",
            "December",
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August"
        };
                // Val reads the leading numeric part and the result is rounded, so "2.6" selects
                // index 3. A non-numeric string reads as 0 and gets the empty first entry, and an
                // index past the end throws and is caught, returning "".
                result = names[checked((int)Math.Round(Conversion.Val(number)))];
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                result = "";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static bool ValidateLicense()
        {
            // Settings that are missing come back as "" and are passed on as they are.
            License.h5cVdfFZPI(xSettings.GetValue("License_Email", ""));
            License.Vu7VJ7ilZb(xSettings.GetValue("License_UserId", ""));
            License.TTfVZWnxXH(xSettings.GetValue("License_KeyCode", ""));

            string expected = License.MOfVpg0dtn(string.Concat(new string[] {
            License.ovXVkZnGiX(),
            "]_[",
            License.DhfVKmCBy8(),
            "]_[",
            License.nuQVecSTCG(),
            "]_[",
            License.PeJVnNtaFb()
        }));
            // CompareString with textCompare false is a case-sensitive binary comparison, so only
            // an exact match counts as valid.
            bool valid = Operators.CompareString(License.k9IVoMNTJc(), expected, false) == 0;
            return valid;
        }
    }
}
