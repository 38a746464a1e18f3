/*
 * Static helpers used across the program: named file locations, guarded file and directory
 * operations, path tagging, date parsing, conversion between centimetres and the local unit, and
 * reflection-based field comparison and cloning. Most methods stand alone. ActivationFileName
 * builds on ProgramDataDirectory, ExpandPathTag reverses TagPath, and FieldsEqual hands arrays to
 * ArraysEqual. CloneFields, CloneObject and CloneArray call one another to deep-copy a value
 * graph. CMToLocal and LocalToCM read RegionInfo.CurrentRegion on every call, so their results
 * follow the current region setting.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Globalization;
using System.Reflection;
using System.Linq;
using System.Text.RegularExpressions;
using MessagingToolkit.QRCode;
using MessagingToolkit.QRCode.Codec;

namespace GALRANIA.Common
{
    class Utilities
    {
        /// <summary>
        /// Returns 0 on failure. SetLastError keeps the Win32 error code so the parameterless
        /// Win32Exception below can report it.
        /// </summary>
        [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        static extern int GetShortPathName(
                                           [MarshalAs(UnmanagedType.LPTStr)]
                                              string lpszLongPath,
                                           [MarshalAs(UnmanagedType.LPTStr)]
                                              StringBuilder lpszShortPath,
                                           int cchBuffer);

        internal enum SpecialName { ProgramBinDirectory, ProgramDataDirectory,
                                    ProgramLogDirectory, ActivationFileName, 
                                    MyDocuments, ShortPathName };
        /// <summary>
        /// Selects public and non-public instance fields, for use as the bindingFlags argument of
        /// FieldsEqual and CloneFields.
        /// </summary>
        internal const BindingFlags CloneEqualsBindingFlags = BindingFlags.Instance | BindingFlags.Public | 
                                                       BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// Maps a SpecialName to a path built from param. Some cases also create the folder so the
        /// caller can write into it at once. Any value without its own case throws
        /// ArgumentException.
        /// </summary>
        internal static string GetSpecialName(SpecialName folder, string param)
        {
            switch (folder)
            {
                case SpecialName.ProgramBinDirectory:
                {
                    // param is taken relative to the executable's folder; Path.Combine returns
                    // param itself when it is already rooted.
                    return Path.Combine(Application.StartupPath, param);
                }
                case SpecialName.ProgramDataDirectory:
                {
                    string commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // Unlike the cases below, this one does not create the folder.
                    return Path.Combine(Path.Combine(commonAppData, @"DorreNia\Programs"), param);
                }
                case SpecialName.ActivationFileName:
                {
                    // The param is used both as the subfolder name and as the file stem. For
                    // example, "X" gives ...\DorreNia\Programs\X\X.CBActivation.
                    string path = Path.Combine(GetSpecialName(SpecialName.ProgramDataDirectory, param),
                                               string.Format("{0}.CBActivation", param));
                    // Creates the folder that will hold the activation file, so a later write to
                    // the returned path does not fail on a missing directory.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    return path;
                }
                case SpecialName.MyDocuments:
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    Directory.CreateDirectory(path);
                    return path;
                }
                case SpecialName.ShortPathName:
                {
                    // A path of three characters or fewer, such as a drive root like C:\, is
                    // returned as it is without calling the API.
                    if (3 >= param.Length)
                    {
                        return param;
                    }
                    StringBuilder shortPath = new StringBuilder(256);
                    // The API fails, for example, when the path does not exist; the error then
                    // surfaces as a Win32Exception.
                    if (0 == GetShortPathName(param, shortPath, shortPath.Capacity))
                    {
                        throw new Win32Exception();
                    }
                    return shortPath.ToString();
                }
                default:
                {
                    throw new ArgumentException("GetSpecialName " + folder.ToString() + ".");
                }
            }
        }

        /// <summary>
        /// Deletes the file if it exists. A path of four characters or fewer is rejected before
        /// anything else. Lock and permission failures are swallowed, so the file may still exist
        /// when the method returns.
        /// </summary>
        internal static void DeleteFile(string fileName)
        {
            if (4 >= fileName.Length)
            {
                throw new Exception(string.Format("Trying to delete a file with a very short path: {0}", fileName));
            }
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (IOException)
                {
                    /* File.Exists() and File.Delete() are not an atomic operation. */
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>
        /// Copies a tree recursively and overwrites files of the same name. Files already in the
        /// destination that are absent from the source are left in place. GetFileSystemEntries
        /// yields full paths, so GetFileName keeps only the last segment for the destination name.
        /// </summary>
        internal static void CopyDirectory(String sourcePath, String destinationPath)
        {
            Directory.CreateDirectory(destinationPath);

            foreach (String sourceFile in Directory.GetFileSystemEntries(sourcePath))
            {
                String destinationFile = Path.Combine(destinationPath, Path.GetFileName(sourceFile));

                if (Directory.Exists(sourceFile))
                {
                    CopyDirectory(sourceFile, destinationFile);
                }
                else
                {
                    File.Copy(sourceFile, destinationFile, true);
                }
            }
        }


        /// <summary>
        /// Same short-path guard as DeleteFile. A missing directory is a no-op. The delete is
        /// recursive, and IO or permission failures are swallowed, which can leave part of the tree
        /// behind.
        /// </summary>
        internal static void DeleteDirectory(string directory)
        {
            if (4 >= directory.Length)
            {
                throw new Exception(string.Format("Trying to delete a directory with a very short path: {0}", directory));
            }
            if (!Directory.Exists(directory))
            {
                return;
            }
            try
            {
                Directory.Delete(directory, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Applies the same four-character guard before creating the directory and any missing
        /// parents.
        /// </summary>
        internal static void CreateDirectory(string directory)
        {
            if (4 >= directory.Length)
            {
                throw new Exception(string.Format("Trying to create a directory with a very short path: {0}", directory));
            }
            Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// Dispose releases only this Process object; the Explorer window it started keeps running.
        /// </summary>
        internal static void Explore(string directory)
        {
            Process viewer = new Process();
            viewer.StartInfo.FileName = @"Explorer.exe";
            viewer.StartInfo.Arguments = directory;
            viewer.Start();
            viewer.Dispose();
        }

        /// <summary>
        /// Opens a web page in the default browser. Mono's shell execute on Linux never reaches its
        /// URL handler, so there the page is handed to xdg-open.
        /// </summary>
        internal static void OpenWebPage(string url)
        {
            if (Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
                return;
            }
            Process.Start(url);
        }

        internal static string GetAssemblyVersion(Type type)
        {
            Version version = Assembly.GetAssembly(type).GetName().Version;
            return string.Format("{0}.{1}({2})", version.Major, version.Minor, version.Build);
        }

        /// <summary>
        /// Matches case-insensitively. The numbers do not follow the order of the checks:
        /// Workstation maps to 6, above SHV's 5. Null or any other text falls through to the
        /// exception.
        /// </summary>
        static int LicenseLevelNumber(string expressLicenseLevel)
        {
            if (0 == string.Compare(expressLicenseLevel, "Desktop", true))
            {
                return 0;
            }
            if (0 == string.Compare(expressLicenseLevel, "Workgroup", true))
            {
                return 1;
            }
            else if (0 == string.Compare(expressLicenseLevel, "Workstation", true))
            {
                return 6;
            }
            else if (0 == string.Compare(expressLicenseLevel, "LV", true))
            {
                return 2;
            }
            else if (0 == string.Compare(expressLicenseLevel, "MV", true))
            {
                return 3;
            }
            else if (0 == string.Compare(expressLicenseLevel, "HV", true))
            {
                return 4;
            }
            else if (0 == string.Compare(expressLicenseLevel, "SHV", true))
            {
                return 5;
            }
            else
            {
                throw new Exception("Unhandled license level: " + expressLicenseLevel);
            }
        }

        internal static string TagPath(string path)
        {
            Environment.SpecialFolder[] tagEnums = new Environment.SpecialFolder[] {
                Environment.SpecialFolder.CommonApplicationData,
                Environment.SpecialFolder.DesktopDirectory,
                Environment.SpecialFolder.Personal };
            foreach (Environment.SpecialFolder folder in tagEnums)
            {
                string folderPath = Environment.GetFolderPath(folder);
                if (0 == string.Compare(folderPath, 0, path, 0, folderPath.Length, true))
                {
                    return string.Format("%{0}%", folder) + path.Substring(folderPath.Length);
                }
            }
            return path;
        }

        /// <summary>
        /// Reverses TagPath, but tries every SpecialFolder name, so any folder tag is expanded and
        /// not only the three that TagPath writes. Only a leading % counts as a tag. An empty
        /// string or untagged path is returned unchanged, and a % prefix that matches no folder
        /// name throws.
        /// </summary>
        internal static string ExpandPathTag(string taggedPath)
        {
            if (0 < taggedPath.Length && '%' == taggedPath[0])
            {
                foreach (var enumValue in Enum.GetValues(typeof(Environment.SpecialFolder)))
                {
                    string prefix = string.Format("%{0}%", enumValue);
                    if (0 == string.Compare(prefix, 0, taggedPath, 0, prefix.Length, true))
                    {
                        return Environment.GetFolderPath((Environment.SpecialFolder) enumValue) + taggedPath.Substring(prefix.Length);
                    }
                }
                throw new Exception(string.Format("Unexpected path tag: {0}", taggedPath));
            }
            return taggedPath;
        }

        /// <summary>
        /// Both ends are inclusive, so In(5, 1, 5) is true and In(0, 1, 5) is false. If minimum is
        /// greater than maximum, the result is always false.
        /// </summary>
        static public bool In(int value, int minimum, int maximum)
        {
            return (minimum <= value && !(value > maximum));
        }

        static public bool In(float value, float minimum, float maximum)
        {
            return (minimum <= value && value <= maximum);
        }

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// In SetWindowPos, -1 is HWND_TOPMOST, which places the window above all non-topmost
        /// windows.
        /// </summary>
        static IntPtr IntPtrAlwaysOnTop = new IntPtr(-1);

        internal static void SetWindowTopMost(IntPtr hWnd)
        {
            const uint SWP_NOSIZE = 0x0001;
            const uint SWP_NOMOVE = 0x0002;
            // NOMOVE and NOSIZE make SetWindowPos ignore the zero position and size arguments, so
            // only the z-order changes.
            const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;
            SetWindowPos(hWnd, IntPtrAlwaysOnTop, 0, 0, 0, 0, TOPMOST_FLAGS);
            SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Counts down from the caller's number and decrements before each test, so a start of 3
        /// tries 2, 1 and then 0. The name has nine zero-padded digits plus the extension, for
        /// example 000000002.tmp. Through ref, the next call resumes below the name just returned.
        /// The file is not created here. Once 0 has been tried and taken, the method throws.
        /// </summary>
        internal static string GetTempFileName(string path, ref int fileNameNumber, string fileExtension)
        {
            while (0 <= --fileNameNumber)
            {
                string tempFileName = Path.Combine(path, string.Format("{0:D9}{1}", fileNameNumber, fileExtension));
                if (!File.Exists(tempFileName))
                {
                    return tempFileName;
                }
            }
            throw new Exception("No temp file name available.");
        }

        /// <summary>
        /// Any exception is caught, so a missing key, a null key or a null table each yield an
        /// empty string. A stored null value is returned as null.
        /// </summary>
        internal static string GetValue(IDictionary<string, string> table, string key)
        {
            try
            {
                return table[key];
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// A null list, an index at or past Count, or a null entry each yield an empty string.
        /// </summary>
        internal static string GetValue(IList<string> values, int index)
        {
            if (null != values && index < values.Count && null != values[index])
            {
                return values[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Each DD, MM or YYYY token in dateFormat is read from the same character positions in
        /// value. With "MMDDYYYY", for example, the month comes from characters 0 to 1, the day
        /// from 2 to 3 and the year from 4 to 7. Any other format character is skipped one at a
        /// time, so separators must line up with those in value. A later token of the same kind
        /// overwrites an earlier one.
        /// </summary>
        internal static DateTime ToDate(string dateFormat, string value)
        {
            int year = -1;
            int day = -1;
            int month = -1;

            for (int index = 0; index < dateFormat.Length;)
            {
                try
                {
                    if (index <= dateFormat.Length - 2 && "DD" == dateFormat.Substring(index, 2))
                    {
                        day = Convert.ToInt32(value.Substring(index, 2));
                        index += 2;
                    }
                    else if (index <= dateFormat.Length - 2 && "MM" == dateFormat.Substring(index, 2))
                    {
                        month = Convert.ToInt32(value.Substring(index, 2));
                        index += 2;
                    }
                    else if (index <= dateFormat.Length - 4 && "YYYY" == dateFormat.Substring(index, 4))
                    {
                        year = Convert.ToInt32(value.Substring(index, 4));
                        index += 4;
                    }
                    else
                    {
                        index++;
                    }
                }
                catch (Exception)
                {
                    // Too-short values and non-numeric digits both end up here.
                    throw new Exception("Invalid date.");
                }
            }
            // -1 marks a field whose token never appeared in the format. Values out of range, such
            // as month 13, are not caught here; the DateTime constructor throws
            // ArgumentOutOfRangeException instead.
            if (-1 == day || -1 == month || -1 == year)
            {
                throw new Exception("Unexpected date format.");
            }
            return new DateTime(year, month, day);
        }

        internal static string DefaultPrinter
        {
            get { return "{Default Printer}"; }
        }

        internal static string UserName
        {
            get
            {
                return Environment.UserName;
            }
        }

        internal static string ComputerName
        {
            get
            {
                return Environment.MachineName;
            }
        }

        internal static object GetProperty(object obj, string propertyName)
        {
            // Reads a named property by reflection; obj must not be null, since its runtime type
            // is used for the lookup.
            return obj.GetType().InvokeMember(propertyName, BindingFlags.GetProperty, null, obj, null);

        }

        /// <summary>
        /// Converts centimetres to the display unit, either centimetres or inches, truncated to two
        /// decimals after adding half a unit. For example, 10 cm in a non-metric region gives 10 ×
        /// 100 / 2.54 = 393.70, plus 0.5 is 394.20, truncated to 394, divided by 100 is 3.94.
        /// </summary>
        internal static decimal CMToLocal(float value)
        {
            // RegionInfo.CurrentRegion.IsMetric yields true for the United Kingdom.
            float divisor = (RegionInfo.CurrentRegion.IsMetric) ? 1.0f : 2.54f;
            // Math.Round to two decimal places caused inexactness at +9 decimal places. Always use two decimal places.
            return Convert.ToDecimal((int)((value * 100.0f / divisor) + 0.5) / 100.0);
        }

        /// <summary>
        /// Applies no rounding, so a round trip can drift: 3.94 inches gives 10.0076 cm, not 10.
        /// </summary>
        internal static float LocalToCM(decimal value)
        {
            float multiplier = (RegionInfo.CurrentRegion.IsMetric) ? 1.0f : 2.54f;
            return ((float)value) * multiplier;
        }
        /* Excluded fields may be null or devoid of elements. Excluded field names
         * should be declared as public static readonly, and a list with only those
         * fields should also be declared as public static readonly. */
        internal static bool FieldsEqual<T>(T x, T y, BindingFlags bindingFlags)
        {
            // typeof(T) is the static type, so fields declared only on a derived runtime type of x
            // or y are not compared.
            return FieldsEqual(typeof(T), x, y, null, bindingFlags);
        }

        internal static bool FieldsEqual<T>(T x, T y, List<string> excludedFields, BindingFlags bindingFlags)
        {
            return FieldsEqual(typeof(T), x, y, excludedFields,bindingFlags);
        }

        /// <summary>
        /// Compares the selected fields of x and y one by one and stops at the first difference.
        /// Excluded names are matched against FieldInfo.Name exactly.
        /// </summary>
        static bool FieldsEqual(Type type, object x, object y, List<string> excludedFields, BindingFlags bindingFlags)
        {
            foreach (FieldInfo fi in type.GetFields(bindingFlags))
            {
                if (null == excludedFields || !excludedFields.Contains(fi.Name))
                {
                    object l = fi.GetValue(x);
                    object r = fi.GetValue(y);
                    // GetValue boxes value-type fields anew on each call, so this reference check
                    // only short-circuits for shared references or two nulls; value types go on to
                    // Equals.
                    if (l != r)
                    {
                        if (null == l || null == r)
                        {
                            return false;
                        }
                        // Arrays are compared one level deep. Nested arrays inside them are
                        // compared by ArraysEqual with Equals, which for arrays means reference
                        // identity.
                        if (fi.FieldType.IsArray)
                        {
                            if (!ArraysEqual((Array)l, (Array)r))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (!l.Equals(r))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Checks for the same reference, then equal length, then each element, where two nulls
        /// match, one null does not, and otherwise Equals decides. Elements are read by single
        /// index, so the arrays are treated as one-dimensional.
        /// </summary>
        internal static bool ArraysEqual(Array x, Array y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (null == x || null == y)
            {
                return false;
            }
            if (x.Length != y.Length)
            {
                return false;
            }
            for (int i = 0; i < x.Length; i++)
            {
                object L = x.GetValue(i);
                object R = y.GetValue(i);
                if (L != R)
                {
                    if (null == L || null == R)
                    {
                        return false;
                    }
                    if (!L.Equals(R))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The result is a new T whose selected instance fields hold clones of obj's values. Fields
        /// outside bindingFlags keep whatever the parameterless constructor gave them.
        /// </summary>
        internal static T CloneFields<T>(T obj, BindingFlags bindingFlags) where T : new()
        {
            return (T)CloneFields(typeof(T), obj, bindingFlags);
        }

        static object CloneFields(Type type, object obj, BindingFlags bindingFlags)
        {
            // Activator needs a public parameterless constructor, which the new() constraint on
            // the generic entry point guarantees for T.
            object clone = Activator.CreateInstance(type);
            foreach (FieldInfo fi in type.GetFields(bindingFlags))
            {
                if (!fi.IsStatic)
                {
                    object value = fi.GetValue(obj);
                    object clonedValue;
                    try
                    {
                        // Any failure in cloning is rethrown with the field and type names, and
                        // the original exception is not kept.
                        clonedValue = CloneObject(value);
                    }
                    catch
                    {
                        throw new Exception(string.Format("Cannot clone field {0} of type {1}", fi.Name, type.Name));
                    }
                    fi.SetValue(clone, clonedValue);
                }
            }
            return clone;
        }

        /// <summary>
        /// Null gives null. A value type is returned as its boxed copy, so a struct's reference
        /// fields are shared rather than cloned. Arrays are copied element by element. ICloneable
        /// types decide their own depth; string.Clone, for example, returns the same instance. Any
        /// other type throws.
        /// </summary>
        static object CloneObject(object obj)
        {
            if (null == obj)
            {
                return null;
            }
            Type objType = obj.GetType();
            if (objType.IsValueType)
            {
                return obj;
            }
            if (objType.IsArray)
            {
                return CloneArray((Array)obj);
            }
            if (null != objType.GetInterface("System.ICloneable"))
            {
                return ((ICloneable)obj).Clone();
            }
            throw new Exception(string.Format("Cannot clone {0} of type {1}", obj.ToString(), objType.Name));
        }

        static Array CloneArray(Array array)
        {
            if (null == array)
            {
                return null;
            }
            // array.Clone gives a shallow copy of the same element type and length. Each element
            // is then replaced by its own clone, which recurses into nested arrays.
            Array clone = (Array)array.Clone();
            for (int i = 0; i < array.Length; i++)
            {
                clone.SetValue(CloneObject(clone.GetValue(i)), i);
            }
            return clone;
        }

        internal static Color BackgroundColor
        {
            get
            {
                return Color.FromArgb(0xd8, 0xe6, 0xf4);
            }
        }

        /// <summary>
        /// Returns name unchanged if the list does not contain it. Otherwise it strips any trailing
        /// " (n)" suffix to get a base name, finds the highest n among names of the form base (n),
        /// and appends one more. For example, name "Plan" with names {"Plan", "Plan (2)"} gives
        /// "Plan (3)". The matching is case-sensitive.
        /// </summary>
        internal static string MakeUniqueName(string name, List<string> names)
        {
            if (!names.Contains(name))
            {
                return name; //* Already unique.
            }
            const string baseNamePattern = @"(?<baseName>.*)";
            const string suffixPattern = @"(?<suffix>\s*\(\s*(?<digits>\d+)\s*\)\s*$)";
            // RightToLeft anchors the search at the end, so only a suffix that closes the name is
            // taken.
            Match nameMatch = Regex.Match(name, baseNamePattern + suffixPattern, RegexOptions.RightToLeft);
            string baseName = (nameMatch.Success) ? nameMatch.Result("${baseName}") : name;
            // Escape makes any regex metacharacters in the base name match literally.
            var regx = new Regex("^" + Regex.Escape(baseName) + suffixPattern);
            // The appended 0 keeps Max from throwing on an empty sequence, so a name with no
            // numbered siblings becomes base (1).
            int maxIndex = (from item in names
                            select regx.Match(item) into match
                            where match.Success
                            select int.Parse(match.Result("${digits}")))
                            .Concat(new[]{ 0 }).Max();
            return string.Format("{0} ({1})", baseName, maxIndex + 1);
        }

        /// <summary>
        /// Sets the control's full text as its tooltip only when the rendered text is wider than
        /// the client area, less ComboBoxAdornment pixels for combo boxes. Otherwise it passes
        /// null, leaving the control without tooltip text.
        /// </summary>
        internal static void SetLongTextToolTip(Control control, ToolTip toolTip)
        {
            const int ComboBoxAdornment = 16;
            int textLength = TextRenderer.MeasureText(control.Text, control.Font).Width;
            int maxLength = control.ClientSize.Width;
            maxLength = (control is ComboBox) ? maxLength - ComboBoxAdornment : maxLength;
            string toolTipText = (textLength > maxLength) ? control.Text : null;
            toolTip.SetToolTip(control, toolTipText);
        }
    }
}
