/*
 * Gives derived types an XML round trip through one XmlSerializer per closed type T, turning an
 * instance into a string or file and back. Serialize writes through an XmlWriter into a memory
 * stream under two fixed namespace prefixes, then rewinds and reads the bytes back as text. The
 * file loaders read text and hand it to the string Deserialize. The bool-returning overloads wrap
 * the throwing ones, catching any exception and passing it out instead. No setup call is needed
 * before use.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace com.garreria.ics.schemas.v1.invoice.create
{
    
    #pragma warning disable 1591
    
    [System.SerializableAttribute()]
    public partial class EntityBase<T>
    {
        /// <summary>
        /// Static in a generic class, so each closed type T keeps its own cached serializer, shared
        /// by all instances of that T.
        /// </summary>
        private static XmlSerializer serializer = null;
        private static XmlSerializer Serializer
        {
            get
            {
                // Built on first access and reused by every later call for this T.
                if (EntityBase<T>.serializer == null)
                {
                    EntityBase<T>.serializer = new XmlSerializerFactory().CreateSerializer(typeof(T));
                }
                return EntityBase<T>.serializer;
            }
        }
        public virtual string Serialize(Encoding encoding)
        {
            StreamReader sr = null;
            MemoryStream ms = null;
            try
            {
                // Makes the output use the inv and ds prefixes for the two namespaces the schema
                // classes declare, instead of serializer-generated prefixes.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("inv", "http://laphoadon.gdt.gov.vn/2014/09/invoicexml/v1");
                ns.Add("ds", "http://www.w3.org/2000/09/xmldsig#");                
                ms = new MemoryStream();
                XmlWriterSettings settings = new XmlWriterSettings();
                // The encoding controls both the bytes written and the encoding named in the XML
                // declaration.
                settings.Encoding = encoding;
                XmlWriter xml = XmlWriter.Create(ms, settings);
                EntityBase<T>.Serializer.Serialize(xml, this, ns);
                // The writer leaves the position at the end, so without this rewind ReadToEnd
                // would return an empty string.
                ms.Seek(0, SeekOrigin.Begin);
                // Decoding with the same encoding used for writing keeps the returned text
                // matching the serialized bytes.
                sr = new StreamReader(ms, encoding);
                return sr.ReadToEnd();
            }
            finally
            {
                if (sr != null) sr.Dispose();
                if (ms != null) ms.Dispose();
            }
        }
        public virtual string Serialize()
        {
            return this.Serialize(Encoding.UTF8);
        }
        /// <summary>
        /// Try-style wrapper. On failure it returns false with obj left as default(T), which is
        /// null for reference types, and exception holding the cause. On success exception stays
        /// null.
        /// </summary>
        public static bool Deserialize(string input, out T obj, out Exception exception)
        {
            exception = null;
            obj = default(T);
            try
            {
                obj = EntityBase<T>.Deserialize(input);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        /// <summary>
        /// Same as the three-argument form, but the caught exception is discarded.
        /// </summary>
        public static bool Deserialize(string input, out T obj)
        {
            Exception exception = null;
            return EntityBase<T>.Deserialize(input, out obj, out exception);
        }
        public static T Deserialize(string input)
        {
            StringReader stringReader = null;
            try
            {
                stringReader = new StringReader(input);
                // Malformed XML, or a root element that does not match T, makes XmlSerializer
                // throw InvalidOperationException, which the try-style overloads turn into false.
                return ((T)(EntityBase<T>.Serializer.Deserialize(XmlReader.Create(stringReader))));
            }
            finally
            {
                if (stringReader != null) stringReader.Dispose();
            }
        }
        /// <summary>
        /// The stream is neither disposed nor rewound here, so the caller owns it and must position
        /// it at the XML start.
        /// </summary>
        public static T Deserialize(System.IO.Stream s)
        {
            return ((T)(EntityBase<T>.Serializer.Deserialize(s)));
        }
        public virtual bool SaveToFile(string fileName, Encoding encoding, out Exception exception)
        {
            exception = null;
            try
            {
                SaveToFile(fileName, encoding);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        public virtual bool SaveToFile(string fileName, out Exception exception)
        {
            return SaveToFile(fileName, Encoding.UTF8, out exception);
        }
        public virtual void SaveToFile(string fileName)
        {
            SaveToFile(fileName, Encoding.UTF8);
        }
        public virtual void SaveToFile(string fileName, Encoding encoding)
        {
            StreamWriter streamWriter = null;
            try
            {
                string xml = this.Serialize(encoding);
                // The false argument overwrites any existing file rather than appending, and
                // WriteLine adds a trailing newline after the XML.
                streamWriter = new StreamWriter(fileName, false, Encoding.UTF8);
                streamWriter.WriteLine(xml);
                streamWriter.Close();
            }
            finally
            {
                if (streamWriter != null) streamWriter.Dispose();
            }
        }
        /// <summary>
        /// Same contract as the try-style Deserialize: false with default(T) and the exception on
        /// any I/O or parse failure.
        /// </summary>
        public static bool LoadFromFile(string fileName, Encoding encoding, out T obj, out Exception exception)
        {
            exception = null;
            obj = default(T);
            try
            {
                obj = EntityBase<T>.LoadFromFile(fileName, encoding);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }
        public static bool LoadFromFile(string fileName, out T obj, out Exception exception)
        {
            return EntityBase<T>.LoadFromFile(fileName, Encoding.UTF8, out obj, out exception);
        }
        public static bool LoadFromFile(string fileName, out T obj)
        {
            Exception exception = null;
            return EntityBase<T>.LoadFromFile(fileName, out obj, out exception);
        }
        public static T LoadFromFile(string fileName)
        {
            return EntityBase<T>.LoadFromFile(fileName, Encoding.UTF8);
        }
        public static T LoadFromFile(string fileName, Encoding encoding)
        {
            FileStream fileStream = null;
            StreamReader streamReader = null;
            try
            {
                // FileMode.Open throws if the file is missing, and that exception propagates to
                // the caller or to the try-style overloads.
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                streamReader = new StreamReader(fileStream, encoding);
                // The whole file is read into memory as text decoded with the given encoding, then
                // parsed by the string Deserialize.
                string xml = streamReader.ReadToEnd();
                streamReader.Close();
                fileStream.Close();
                return EntityBase<T>.Deserialize(xml);
            }
            finally
            {
                if (fileStream != null) fileStream.Dispose();
                if (streamReader != null) streamReader.Dispose();
            }
        }
    }
    
    #pragma warning restore 1591
}
