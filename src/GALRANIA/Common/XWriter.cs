using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace GALRANIA.Common
{
    class XWriter : IDisposable
    {
        XmlWriter m_w;
        bool disposed;

        internal XWriter(System.IO.Stream stream)
        {
            m_w = XmlWriter.Create(stream, DefaultSettings());
        }

        internal XWriter(string str)
        {
            m_w = XmlWriter.Create(str, DefaultSettings());
        }

        public static XWriter CreateToFile(string path)
        {
            // FileMode.Create truncates an existing file, and the caller must dispose the writer
            // to flush and close it.
            return new XWriter(new FileStream(path, FileMode.Create));
        }

        #region Write one element to file.
        /// <summary>
        /// Creates any missing directories of the target path first, then overwrites the file with
        /// a single element named name.
        /// </summary>
        internal static void WriteFile<T>(string path, string name, T obj)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
            using (var s = new System.IO.FileStream(path, System.IO.FileMode.Create))
            {
                using (var writer = new XWriter(s))
                {
                    writer.Write(name, obj);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fragment conformance allows several top-level elements in one stream. CheckCharacters
        /// makes characters that are invalid in XML throw instead of being written.
        /// </summary>
        XmlWriterSettings DefaultSettings()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CheckCharacters = true;
            settings.CloseOutput = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            return settings;
        }

        public void Flush()
        {
            m_w.Flush();
        }

        #region Write methods

        /// <summary>
        /// Pairs with XReader.Read(name, type), which expects exactly this start tag, content and
        /// end tag.
        /// </summary>
        public void Write(string Name, object obj)
        {
            m_w.WriteStartElement(Name);
            Write(obj);
            m_w.WriteEndElement();
        }

        /// <summary>
        /// The delegate is chosen by the runtime type, so a value passed as object is written
        /// according to its actual type.
        /// </summary>
        public void Write(object obj)
        {
            if (obj == null)
            {
                m_w.WriteStartElement("null");
                m_w.WriteEndElement();
                return;
            }

            GetWriteDelegate(obj.GetType())(this, obj);
        }

        delegate void WriterDelegate(XWriter writer, Object obj);

        /// <summary>
        /// Filled lazily by GetWriteDelegate; a type that matches no case throws and is not cached.
        /// </summary>
        static Dictionary<System.Type, WriterDelegate> _typeWrite = new Dictionary<System.Type, WriterDelegate>(50);

        WriterDelegate GetWriteDelegate(System.Type type)
        {
            WriterDelegate writeHandler;
            if (_typeWrite.TryGetValue(type, out writeHandler))
                return writeHandler;

            // DateTime is handled before the Parse check, which it would otherwise also match, so
            // it is written with invariant date formatting.
            if (type == typeof(DateTime))
                writeHandler = delegate(XWriter writer, object obj) { writer.m_w.WriteString(((DateTime)obj).ToString(System.Globalization.DateTimeFormatInfo.InvariantInfo)); };
            else if (type == typeof(string))
                writeHandler = delegate(XWriter writer, object obj) { writer.m_w.WriteString((string)obj); };
            else if (type.IsEnum)
                writeHandler = delegate(XWriter writer, object obj) { writer.m_w.WriteString(obj.ToString()); };
            else if (GetParseMethod(type) != null)
            {
                // Formattable types such as int and double are written with format G and the
                // invariant culture, the same culture XReader parses with; other parseable types
                // such as char use ToString. Example: 2.5 is written as 2.5 even where the local
                // decimal separator is a comma.
                if (type.GetInterface("IFormattable") != null)
                    writeHandler = delegate(XWriter writer, object obj) { writer.m_w.WriteString(((IFormattable)obj).ToString("G", System.Globalization.CultureInfo.InvariantCulture)); };
                else
                    writeHandler = delegate(XWriter writer, object obj) { writer.m_w.WriteString(obj.ToString()); };
            }
            else if (type.GetInterface("IXReadWrite") != null)
                writeHandler = delegate(XWriter writer, object obj) { ((IXReadWrite)obj).XWrite(writer); };
            else if (type.IsArray)
            {
                if (type.GetElementType() == typeof(byte))
                    writeHandler = delegate(XWriter writer, object obj) { writer.Write(Convert.ToBase64String((byte[])obj)); };
                else
                    writeHandler = delegate(XWriter writer, object obj)
                    {
                        foreach (object item in (IList)obj)
                            writer.Write("I", item);
                    };
            }
            else if (type.GetInterface("IList") != null)
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    foreach (object item in (IList)obj)
                        writer.Write("I", item);
                };
            }
            else if (type.GetInterface("IDictionary") != null)
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    IDictionary dictionary = (IDictionary)obj;
                    foreach (object key in dictionary.Keys)
                    {
                        writer.Write("K", key);
                        writer.Write("I", dictionary[key]);
                    }
                };
            }
            else if (type == typeof(Point))
            {
                // X comes before Y because XReader reads them in that order; the composite cases
                // below likewise fix their child order.
                writeHandler = delegate(XWriter writer, object obj)
                {
                    Point value = (Point)obj;
                    writer.Write("X", value.X);
                    writer.Write("Y", value.Y);
                };
            }
            else if (type == typeof(Offset))
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    Offset value = (Offset)obj;
                    writer.Write("X", value.X);
                    writer.Write("Y", value.Y);
                };
            }
            else if (type == typeof(Size))
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    Size value = (Size)obj;
                    writer.Write("Width", value.Width);
                    writer.Write("Height", value.Height);
                };
            }
            else if (type == typeof(Rectangle))
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    Rectangle value = (Rectangle)obj;
                    writer.Write("Location", value.Location);
                    writer.Write("Size", value.Size);
                };
            }
            else if (type == typeof(EPaperSize))
            {
                writeHandler = delegate(XWriter writer, object obj)
                {
                    EPaperSize value = (EPaperSize)obj;
                    writer.Write("PaperName", value.PaperName);
                    writer.Write("RawKind", value.RawKind);
                    writer.Write("Width", value.Width);
                    writer.Write("Height", value.Height);
                };
            }

            if (writeHandler == null)
                throw new ArgumentException("Type is not serializable", type.Name);

            _typeWrite.Add(type, writeHandler);
            return writeHandler;
        }

        /// <summary>
        /// Unlike XReader's lookup, FlattenHierarchy also finds a public static Parse(string)
        /// inherited from a base type. Only whether the method exists is used here, to decide that
        /// the value is written as text.
        /// </summary>
        MethodInfo GetParseMethod(System.Type type)
        {
            return type.GetMethod("Parse",
                BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy,
                null,
                new System.Type[] { typeof(string) },
                null);
        }
        #endregion

        #region Dispose
        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed is set even on the finalizer path, where the XmlWriter is left alone, so a
        /// later Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    m_w.Close();
                }
            }
            disposed = true;
        }

        ~XWriter()
        {
            Dispose(false);
        }
        #endregion
    }
}
