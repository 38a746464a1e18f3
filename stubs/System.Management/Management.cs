// Stand-in for WMI (System.Management), a Windows host service this machine lacks. It answers the
// classes and properties that Activation reads from the kernel's sysfs and procfs entries; a value
// that can't be read is absent (null), as it is from WMI.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        internal ManagementObject(params KeyValuePair<string, object>[] properties)
        {
            foreach (var property in properties.Where(property => property.Value != null))
                m_Properties[property.Key] = property.Value;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A name this object lacks gives null here, whereas System.Management throws a
                // ManagementException for a property the WMI class does not define; only a defined
                // property with no value gives null there.
                return m_Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            m_Objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return m_Objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private readonly string m_ClassName;

        public ManagementClass(string path)
        {
            m_ClassName = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (m_ClassName)
            {
                case "Win32_DiskDrive":
                    return new ManagementObjectCollection(DiskDrives());
                case "Win32_BaseBoard":
                    return One(Property("Manufacturer", Dmi("board_vendor")), Property("SerialNumber", Dmi("board_serial")));
                case "Win32_Processor":
                    return One(Property("ProcessorId", ProcessorId()), Property("Name", CpuInfo("model name")));
                case "Win32_BIOS":
                    return One(Property("Manufacturer", Dmi("bios_vendor")), Property("SerialNumber", Dmi("product_serial")));
                default:
                    throw new ArgumentException("Invalid class " + m_ClassName);
            }
        }

        private static ManagementObjectCollection One(params KeyValuePair<string, object>[] properties)
        {
            return new ManagementObjectCollection(new[] { new ManagementObject(properties) });
        }

        private static KeyValuePair<string, object> Property(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }

        /// <summary>
        /// Block devices backed by a device (loop, ram and zram have none); a fixed one reports
        /// WMI's "Fixed hard disk media".
        /// </summary>
        private static IEnumerable<ManagementObject> DiskDrives()
        {
            const string blockRoot = "/sys/block";
            if (!Directory.Exists(blockRoot))
                yield break;
            foreach (string disk in Directory.GetDirectories(blockRoot).OrderBy(path => path, StringComparer.Ordinal))
            {
                if (!Directory.Exists(Path.Combine(disk, "device")))
                    continue;
                string name = Path.GetFileName(disk);
                // Partitions is stored as an int, while WMI gives Win32_DiskDrive.Partitions as a
                // UInt32, so an unboxing cast to uint fails on this value but works on WMI's.
                int partitions = Directory.GetDirectories(disk).Count(path => File.Exists(Path.Combine(path, "partition")));
                yield return new ManagementObject(
                    Property("MediaType", ReadText(Path.Combine(disk, "removable")) == "1" ? "Removable Media" : "Fixed hard disk media"),
                    Property("Partitions", partitions),
                    Property("Name", "/dev/" + name),
                    Property("SerialNumber", ReadText(Path.Combine(disk, "serial")) ?? ReadText(Path.Combine(disk, "device/serial"))));
            }
        }

        private static string Dmi(string entry)
        {
            return ReadText(Path.Combine("/sys/class/dmi/id", entry));
        }

        private static string CpuInfo(string key)
        {
            string text = ReadText("/proc/cpuinfo");
            if (text == null)
                return null;
            return text.Split('\n').Select(line => line.Split(new[] { ':' }, 2))
                .Where(pair => pair.Length == 2 && pair[0].Trim() == key)
                .Select(pair => pair[1].Trim()).FirstOrDefault();
        }

        /// <summary>
        /// The processor signature (CPUID leaf 1, EAX) built from the family, model and stepping
        /// that the kernel reports.
        /// </summary>
        private static string ProcessorId()
        {
            int family, model, stepping;
            if (!int.TryParse(CpuInfo("cpu family"), out family) || !int.TryParse(CpuInfo("model"), out model) ||
                !int.TryParse(CpuInfo("stepping"), out stepping))
                return null;
            int baseFamily = Math.Min(family, 15);
            int signature = stepping | ((model & 0xF) << 4) | (baseFamily << 8) | ((model >> 4) << 16) | ((family - baseFamily) << 20);
            // Only the eight hex digits of the signature are returned; WMI's ProcessorId on x86 is
            // sixteen digits, the feature flags followed by this signature.
            return signature.ToString("X8");
        }

        private static string ReadText(string path)
        {
            try
            {
                string text = File.ReadAllText(path).Trim();
                return text.Length > 0 ? text : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
