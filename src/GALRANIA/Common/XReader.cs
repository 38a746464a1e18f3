/*
 * Reads typed values back from XML fragments written in the element layout that XWriter produces,
 * one named element per value. A caller opens an XReader over a stream, a file or a URI string and
 * calls Read with element names in the same order they were written, because the wrapped XmlReader
 * moves forward only. On first use of each type, GetReadDelegate uses reflection to build a reader
 * delegate and stores it in a static cache that all instances share. The cases are parse methods,
 * enums, IXReadWrite types, arrays, lists, dictionaries and a few drawing types. An element named
 * null stands for a null value, and disposing the reader closes the wrapped input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Xml.Serialization;
using System.Drawing;

namespace GALRANIA.Common
{
    class XReader : IDisposable
    {
        /// <summary>
        /// Forward-only cursor that every cached delegate reaches through the reader passed in to
        /// it.
        /// </summary>
        XmlReader m_r;
        /// <summary>
        /// Set by Dispose so that the XmlReader is closed at most once.
        /// </summary>
        bool disposed;

        /// <summary>
        /// From here on the reader owns the stream: CloseInput in ReaderSettings makes disposing
        /// this reader close it.
        /// </summary>
        public XReader(System.IO.Stream stream)
        {
            m_r = XmlReader.Create(stream, ReaderSettings());
        }

        /// <summary>
        /// XmlReader.Create takes the string as a URI, such as a file path, and does not parse it
        /// as XML text.
        /// </summary>
        public XReader(string str)
        {
            m_r = XmlReader.Create(str, ReaderSettings());
        }

        /// <summary>
        /// FileMode.Open throws if the file does not exist, and the caller must dispose the result
        /// to release the file.
        /// </summary>
        public static XReader CreateFromFile(string file)
        {
            return new XReader(new System.IO.FileStream(file, System.IO.FileMode.Open));
        }

        /// <summary>
        /// A missing file gives a freshly constructed T instead of an exception, but an existing
        /// malformed file still throws from ReadFile.
        /// </summary>
        public static T ReadFileOrDefault<T>(string file, string name) where T : new()
        {
            if (!System.IO.File.Exists(file))
                return new T();

            return ReadFile<T>(file, name);
        }

        #region Read one element from file.
        /// <summary>
        /// Reads only the first element, which must be named name, and the using blocks close the
        /// file even when parsing throws.
        /// </summary>
        public static T ReadFile<T>(string file, string name) where T : new()
        {
            using (var s = new System.IO.FileStream(file, System.IO.FileMode.Open))
            {
                using (var reader = new XReader(s))
                {
                    return reader.Read<T>(name);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fragment conformance accepts several top-level elements without a declaration, as
        /// XWriter emits them. Ignoring whitespace drops the indentation XWriter adds, so
        /// IsStartElement lands directly on elements.
        /// </summary>
        XmlReaderSettings ReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;
            settings.IgnoreWhitespace = true;

            return settings;
        }

        #region ReadStartElement, Skip, ReadXXX methods

        /// <summary>
        /// These wrappers let IXReadWrite implementations peek at elements and step over them
        /// without direct access to the XmlReader.
        /// </summary>
        internal bool IsStartElement()
        {
            return m_r.IsStartElement();
        }

        internal bool IsStartElement(string name)
        {
            return m_r.IsStartElement(name);
        }

        internal void ReadStartElement(string name)
        {
            m_r.ReadStartElement(name);
        }

        internal void Skip()
        {
            m_r.Skip();
        }

        /// <summary>
        /// Unlike Skip, it checks the name first, so a missing or out-of-order element fails with
        /// an XmlException instead of skipping some other element.
        /// </summary>
        internal void SkipElement(string name)
        {
            if (!m_r.IsStartElement(name))
                throw new XmlException("Expected element: " + name);
            m_r.Skip();
        }
        #endregion

        #region Read<> methods.
        /// <summary>
        /// Name is the element expected at the current position, and the cast unboxes what Read
        /// returns, so T must match the type the delegate produces.
        /// </summary>
        public T Read<T>(string Name)
        {
            return (T)Read(Name, typeof(T));
        }

        public T Read<T>()
        {
            return (T)Read(typeof(T));
        }

        /// <summary>
        /// An empty element such as &lt;Items/&gt; has no end tag, so only its name is checked and
        /// moving past it is left to the type's delegate or the null check. Otherwise the start
        /// tag, content and end tag are read in that order. Example: for
        /// &lt;Count&gt;3&lt;/Count&gt; read as int, this reads the start tag, parses 3 and
        /// consumes &lt;/Count&gt;.
        /// </summary>
        public object Read(string name, System.Type type)
        {
            object obj = null;

            if (m_r.IsEmptyElement)
            {
                if (m_r.LocalName != name)
                    throw new Exception(String.Format("XML element name \"{0}\" expected; found \"{1}\"", name, m_r.LocalName));
                obj = Read(type);
            }
            else
            {
                m_r.ReadStartElement(name);
                obj = Read(type);
                m_r.ReadEndElement();
            }

            return obj;
        }

        /// <summary>
        /// Detects the &lt;null/&gt; marker that XWriter writes for a null value. The marker must
        /// be empty, and reading past it leaves the reader on the next node. Any other node goes to
        /// the cached delegate for the type.
        /// </summary>
        public object Read(System.Type type)
        {
            if (m_r.LocalName == "null")
            {
                if (!m_r.IsEmptyElement)
                    throw new Exception("<null> element not empty");

                m_r.Read();
                return null;
            }

            return GetReadDelegate(type)(this);
        }
        #endregion

        /// <summary>
        /// Delegates take the reader as an argument instead of capturing an instance, so one
        /// delegate per type can be cached statically and reused by every XReader.
        /// </summary>
        delegate object ReaderDelegate(XReader reader);

        /// <summary>
        /// Keyed by the requested type and filled lazily by GetReadDelegate; 50 is only the initial
        /// capacity.
        /// </summary>
        static Dictionary<System.Type, ReaderDelegate> _typeRead = new Dictionary<System.Type, ReaderDelegate>(50);

        #region "Read" delegate
        /// <summary>
        /// Builds a type's delegate on first use and caches it. A type that matches no case throws
        /// ArgumentException and is not cached, so it fails again on every call. Text-based cases
        /// are tried first, then types with a Parse method, then the structural cases.
        /// </summary>
        ReaderDelegate GetReadDelegate(System.Type type)
        {
            ReaderDelegate readDel = null;
            if (_typeRead.TryGetValue(type, out readDel))
                return readDel;

            if (type == typeof(string))
                // An empty element is an empty string, and it is consumed here.
                readDel = delegate(XReader reader) { if (reader.m_r.IsEmptyElement) { reader.m_r.Read(); return string.Empty; } return reader.m_r.ReadString(); };
            else if (type == typeof(bool))
                readDel = delegate(XReader reader) { return bool.Parse(reader.m_r.ReadString()); };
            else if (type == typeof(DateTime))
                readDel = delegate(XReader reader) { return DateTime.Parse(reader.m_r.ReadString(), System.Globalization.DateTimeFormatInfo.InvariantInfo); };
            else if (type.IsEnum)
            {
                // Like Enum.Parse, it accepts member names or numeric text.
                EnumParserDelegate parser = delegate(System.Type eType, string str)
                {
                    return (System.Enum)Enum.Parse(eType, str);
                };

                // Fallback for text that Enum.Parse rejects with ArgumentException, computed once
                // when the delegate is built. Example: for an enum with members A and B, the text
                // C or an empty text reads as the first entry of Enum.GetValues.
                System.Enum defaultValue = (System.Enum)Enum.GetValues(type).GetValue(0);

                readDel = delegate(XReader reader)
                {
                    try
                    {
                        return parser(type, reader.m_r.ReadString());
                    }
                    catch (ArgumentException)
                    {
                        return defaultValue;
                    }
                };
            }
            else
            {
                // Parse(string, IFormatProvider) is called with the invariant culture, so 1.5
                // reads the same under any locale. Only the listed types get a delegate here; any
                // other type with that method stays without one and continues to the checks below.
                MethodInfo mi = GetFormattedParseMethod(type);
                if (mi != null)
                {
                    if (type == typeof(Int16))
                        readDel = FormattedParserReadDelegate<Int16>(mi);
                    else if (type == typeof(Int32))
                        readDel = FormattedParserReadDelegate<Int32>(mi);
                    else if (type == typeof(Int64))
                        readDel = FormattedParserReadDelegate<Int64>(mi);
                    else if (type == typeof(UInt16))
                        readDel = FormattedParserReadDelegate<UInt16>(mi);
                    else if (type == typeof(UInt32))
                        readDel = FormattedParserReadDelegate<UInt32>(mi);
                    else if (type == typeof(UInt64))
                        readDel = FormattedParserReadDelegate<UInt64>(mi);
                    else if (type == typeof(byte))
                        readDel = FormattedParserReadDelegate<byte>(mi);
                    else if (type == typeof(float))
                        readDel = FormattedParserReadDelegate<float>(mi);
                    else if (type == typeof(double))
                        readDel = FormattedParserReadDelegate<double>(mi);
                    else if (type == typeof(decimal))
                        readDel = FormattedParserReadDelegate<decimal>(mi);
                    else if (type == typeof(sbyte))
                        readDel = FormattedParserReadDelegate<sbyte>(mi);
                    else if (type == typeof(TimeSpan))
                        readDel = FormattedParserReadDelegate<TimeSpan>(mi);
                }
                else
                {
                    // Tried only when no culture-aware Parse exists; char reaches this point
                    // through its Parse(string).
                    mi = GetParseMethod(type);
                    if (mi != null)
                    {
                        if (type == typeof(bool))
                            readDel = ParserReadDelegate<bool>(mi);
                        else if (type == typeof(char))
                            readDel = ParserReadDelegate<char>(mi);
                    }
                }
            }

            // The default op: Creates an instance of the type and calls its XRead method.
            if (readDel == null)
            {
                // The interface is matched by its simple name. The true argument allows a
                // non-public parameterless constructor, and the new object then fills itself from
                // the reader.
                if (type.GetInterface("IXReadWrite") != null)
                {
                    readDel = delegate(XReader reader)
                    {
                        IXReadWrite obj = (IXReadWrite)Activator.CreateInstance(type, true);
                        obj.XRead(reader);
                        return obj;
                    };
                }
                else if (type.IsArray)
                {
                    System.Type itemType = type.GetElementType();
                    // A byte array is stored as one Base64 text node rather than one element per
                    // byte.
                    if (itemType == typeof(byte))
                        readDel = delegate(XReader reader)
                        {
                            return Convert.FromBase64String(reader.Read<string>());
                        };
                    else
                    {
                        readDel = delegate(XReader reader)
                        {
                            List<object> list = new List<object>();
                            while (reader.m_r.IsStartElement("I"))
                                list.Add(reader.Read("I", itemType));

                            Array array = Array.CreateInstance(itemType, list.Count);
                            int count = 0;
                            foreach (object item in list)
                            {
                                array.SetValue(item, count);
                                count++;
                            }
                            return array;
                        };
                    }
                }
                else if (type.GetInterface("IList") != null)
                {
                    // The non-generic IList, which List<T> implements, is matched by name. The
                    // first generic argument is the item type, and a non-generic list reads its
                    // items as object. An empty element means an empty list and is consumed here.
                    System.Type itemType = (type.IsGenericType) ? type.GetGenericArguments()[0] : typeof(object);
                    readDel = delegate(XReader reader)
                    {
                        IList list = (IList)Activator.CreateInstance(type);
                        if (reader.m_r.IsEmptyElement)
                            reader.m_r.Read();
                        else
                            while (reader.m_r.IsStartElement("I"))
                                list.Add(reader.Read("I", itemType));
                        return list;
                    };
                }
                else if (type.GetInterface("IDictionary") != null)
                {
                    System.Type keyType = (type.IsGenericType) ? type.GetGenericArguments()[0] : typeof(object);
                    System.Type valueType = (type.IsGenericType) ? type.GetGenericArguments()[1] : typeof(object);
                    readDel = delegate(XReader reader)
                    {
                        IDictionary dictionary = (IDictionary)Activator.CreateInstance(type);
                        if (reader.m_r.IsEmptyElement)
                            reader.m_r.Read();
                        else
                            while (reader.m_r.IsStartElement("K"))
                            {
                                object key = reader.Read("K", keyType);
                                object value = reader.Read("I", valueType);
                                dictionary.Add(key, value);
                            }
                        return dictionary;
                    };
                }
                else if (type == typeof(Point))
                {
                    // The child elements must come in the order X then Y because the reader moves
                    // forward only, and the same holds for the other composite types below.
                    readDel = delegate(XReader reader)
                    {
                        return new Point(reader.Read<int>("X"), reader.Read<int>("Y"));
                    };
                }
                else if (type == typeof(Offset))
                {
                    readDel = delegate(XReader reader)
                    {
                        return new Offset(reader.Read<int>("X"), reader.Read<int>("Y"));
                    };
                }
                else if (type == typeof(Size))
                {
                    readDel = delegate(XReader reader)
                    {
                        return new Size(reader.Read<int>("Width"), reader.Read<int>("Height"));
                    };
                }
                else if (type == typeof(Rectangle))
                {
                    readDel = delegate(XReader reader)
                    {
                        // Nests the two layouts above: a Location element holding X and Y, then a
                        // Size element holding Width and Height.
                        return new Rectangle(reader.Read<Point>("Location"), reader.Read<Size>("Size"));
                    };
                }
                else if (type == typeof(EPaperSize))
                {
                    readDel = delegate(XReader reader)
                    {
                        // The four fields are read in the order PaperName, RawKind, Width, Height,
                        // which is the order XWriter writes them.
                        return new EPaperSize()
                        {
                            PaperName = reader.Read<string>("PaperName"),
                            RawKind = reader.Read<int>("RawKind"),
                            Width = reader.Read<int>("Width"),
                            Height = reader.Read<int>("Height"),
                        };
                    };
                }
            }

            if (readDel == null)
                throw new ArgumentException("Type is not serializable", type.Name);

            // Cached only once a delegate has been built, so later calls for this type skip the
            // reflection above.
            _typeRead.Add(type, readDel);
            return readDel;
        }

        delegate T ParserDelegate<T>(string str);

        ReaderDelegate ParserReadDelegate<T>(MethodInfo methodInfo)
        {
            // Binding the static Parse method to a typed delegate once avoids a reflection invoke
            // on every read; the result is boxed when it is returned as object.
            ParserDelegate<T> parser = (ParserDelegate<T>)Delegate.CreateDelegate(typeof(ParserDelegate<T>), methodInfo);
            return delegate(XReader reader)
            {
                return parser(reader.m_r.ReadString());
            };
        }

        delegate T FormattedParserDelegate<T>(string str, IFormatProvider provider);

        ReaderDelegate FormattedParserReadDelegate<T>(MethodInfo methodInfo)
        {
            FormattedParserDelegate<T> parser = (FormattedParserDelegate<T>)Delegate.CreateDelegate(typeof(FormattedParserDelegate<T>), methodInfo);
            return delegate(XReader reader)
            {
                return parser(reader.m_r.ReadString(), System.Globalization.CultureInfo.InvariantCulture);
            };
        }
        #endregion

        #region Find Parse method.

        /// <summary>
        /// Finds a public static Parse(string) declared on the type itself; without
        /// FlattenHierarchy, static methods of base types are not searched.
        /// </summary>
        MethodInfo GetParseMethod(System.Type type)
        {
            return type.GetMethod(
                "Parse",
                BindingFlags.Public | BindingFlags.Static,
                Type.DefaultBinder,
                new System.Type[] { typeof(string) },
                null);
        }

        /// <summary>
        /// Same lookup as GetParseMethod, but for the Parse overload that also takes an
        /// IFormatProvider.
        /// </summary>
        MethodInfo GetFormattedParseMethod(System.Type type)
        {
            return type.GetMethod(
                "Parse",
                BindingFlags.Public | BindingFlags.Static,
                Type.DefaultBinder,
                new System.Type[] { typeof(string), typeof(IFormatProvider) },
                null);
        }

        /// <summary>
        /// Signature of the enum parser built in GetReadDelegate.
        /// </summary>
        delegate System.Enum EnumParserDelegate(System.Type type, string str);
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
        /// On the finalizer path disposing is false and the XmlReader is not touched. disposed is
        /// set in both cases, so a later Dispose does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    m_r.Close();
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~XReader()
        {
            Dispose(false);
        }
        #endregion

        public bool IsEmptyElement { get; set; }
    }
}
