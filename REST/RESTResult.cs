/*
 * Holds the outcome of one REST call: the raw response bytes, their UTF-8 text, and, when the text
 * names the BES.xsd or BESAPI.xsd schema, the object deserialized from those bytes. RESTAPI builds
 * it from a response stream for GET, from a byte array for DELETE, PUT and POST, or from an
 * exception. A failing conversion step sets isError and appends a labelled section to ErrorMessage
 * instead of throwing, so one result can carry several failures. SaveToDisk writes the raw bytes
 * or reserializes the parsed object.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;

namespace REST
{
    /// <summary>
    /// All properties are public and settable; the constructors fill them, and nothing recomputes
    /// one property from another later.
    /// </summary>
    public class RESTResult
    {
        /// <summary>
        /// Raw response body; null for results built from an exception.
        /// </summary>
        public byte[] byteArray { get; set; }
        /// <summary>
        /// bes and besapi are set only when the matching schema attribute was found and
        /// deserialization succeeded.
        /// </summary>
        public BES bes { get; set; }
        public BESAPI besapi { get; set; }
        /// <summary>
        /// Response body decoded as UTF-8.
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// When isError is true, ErrorMessage holds sections, each made of a dashed separator line,
        /// a label and the exception message, followed by inner exception messages one per line.
        /// </summary>
        public bool isError { get; set; }
        public string ErrorMessage { get; set; }

        #region constructors

        // normal result (byteStream)
        public RESTResult(Stream dataStream)
        {
            // ErrorMessage is still null in a new object, so the first failure starts the text and
            // later failures are appended after a newline. Example: a read failure with one inner
            // exception yields four lines: the separator, "byteArray Conversion", the message and
            // the inner message.
            try { this.byteArray = ReadFully(dataStream); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "byteArray Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "byteArray Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
            // If reading failed, byteArray is null and GetString throws ArgumentNullException, so
            // a second labelled section is added.
            try { this.result = Encoding.UTF8.GetString(byteArray); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "result String Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "result String Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
            // Only XML-looking text is checked for a schema. result is still null when both
            // earlier steps failed, and the error object is then complete.
            if (this.result == null) { return; }
            // The text is tested lower-cased and trimmed, so "<BES" and leading whitespace pass.
            // "<bes" also matches "<besapi", and text starting with "<?xml" passes both this test
            // and the BESAPI one, leaving the schema attribute to decide.
            if (this.result.ToLower().Trim().StartsWith("<bes") || this.result.ToLower().Trim().StartsWith("<?xml"))
            {
                // The attribute match is exact and case-sensitive, including the double quotes.
                if (this.result.Contains("xsi:noNamespaceSchemaLocation=\"BES.xsd\""))
                {
                    // Deserializes from the original bytes rather than from result, so
                    // XmlSerializer reads the encoding from the document itself.
                    try { Stream stream = new MemoryStream(byteArray); var serializer = new XmlSerializer(typeof(BES)); this.bes = (BES)serializer.Deserialize(stream); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "BES Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "BES Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
                }
            }
            if (this.result.ToLower().Trim().StartsWith("<besapi") || this.result.ToLower().Trim().StartsWith("<?xml"))
            {
                if (this.result.Contains("xsi:noNamespaceSchemaLocation=\"BESAPI.xsd\""))
                {
                    try { Stream stream = new MemoryStream(byteArray); var serializer = new XmlSerializer(typeof(BESAPI)); this.besapi = (BESAPI)serializer.Deserialize(stream); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "BESAPI Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "BESAPI Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
                }
            }
        }

        // normal result (byteStream)
        public RESTResult(byte[] bArray)
        {
            // The array is stored as passed, not copied.
            this.byteArray = bArray;
            try { this.result = Encoding.UTF8.GetString(byteArray); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "result String Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "result String Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }

            // Unlike the stream constructor, there is no prefix test: the schema attribute
            // anywhere in the text triggers deserialization.
            if (this.result.Contains("xsi:noNamespaceSchemaLocation=\"BES.xsd\""))
            {
                try { Stream stream = new MemoryStream(byteArray); var serializer = new XmlSerializer(typeof(BES)); this.bes = (BES)serializer.Deserialize(stream); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "BES Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "BES Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
            }
            if (this.result.Contains("xsi:noNamespaceSchemaLocation=\"BESAPI.xsd\""))
            {
                try { Stream stream = new MemoryStream(byteArray); var serializer = new XmlSerializer(typeof(BESAPI)); this.besapi = (BESAPI)serializer.Deserialize(stream); } catch (Exception ex) { this.isError = true; if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "BESAPI Conversion" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "BESAPI Conversion" + Environment.NewLine + ex.Message; } if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } } }
            }
        }

        // Create an error object
        public RESTResult(Exception ex)
        {
            this.isError = true;
            // ErrorMessage is always null here, so the first branch runs and the section is
            // labelled "Error Result".
            if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "Error Result" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "Error Result" + Environment.NewLine + ex.Message; }
            if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } }
        }

        /// <summary>
        /// Message is the server's error body as read by RESTAPI. When it is null, an empty line is
        /// appended. rawXml, when non-empty, is added after another separator.
        /// </summary>
        public RESTResult(System.Net.WebException ex, string Message, string rawXml = null)
        {
            this.isError = true;
            if (ErrorMessage == null) { ErrorMessage = "------------" + Environment.NewLine + "Error Result" + Environment.NewLine + ex.Message; } else { ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + "Error Result" + Environment.NewLine + ex.Message; }
            if (ex.InnerException != null) { for (Exception inx = ex.InnerException; inx != null; inx = inx.InnerException) { ErrorMessage += Environment.NewLine + inx.Message; } }
            ErrorMessage += Environment.NewLine + Message;
            if (!string.IsNullOrEmpty(rawXml))
            {
                ErrorMessage += Environment.NewLine + "------------" + Environment.NewLine + rawXml;
            }
        }
        #endregion

        /// <summary>
        /// Copies the stream in 16 KB chunks until Read returns 0, so a body of unknown length is
        /// read without using Length. The input stream is not disposed here.
        /// </summary>
        private static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0) { ms.Write(buffer, 0, read); }
                return ms.ToArray();
            }
        }

        public void SaveToDisk(string path)
        {
            // When neither object was parsed, the raw bytes are written unchanged.
            if ((this.bes == null) && (this.besapi == null) && (this.byteArray != null))
            {
                File.WriteAllBytes(path, this.byteArray);
                return;
            }
            // bes takes precedence when both objects are set; besapi is saved only when bes is
            // null.
            bool saveBesapi = (this.bes == null) && (this.besapi != null);
            XmlSerializer _serializer = new XmlSerializer(saveBesapi ? typeof(BESAPI) : typeof(BES));
            string xmlString = null;
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                _serializer.Serialize(textWriter, saveBesapi ? (object)besapi : bes);
                xmlString = textWriter.ToString();
            }
            if (File.Exists(path)) { File.Delete(path); }
            // WriteAllText writes UTF-8 without a byte-order mark, which matches the utf-8
            // declaration produced by Utf8StringWriter.
            File.WriteAllText(path, xmlString);
        }
    }


    // Simple Class for Converting .Net xml serialization objects to strings.
    public class Utf8StringWriter : StringWriter
    {
        /// <summary>
        /// StringWriter reports UTF-16 by default, and XmlSerializer writes that into the XML
        /// declaration. Overriding Encoding makes the declaration say utf-8, while the text itself
        /// is still a .NET string.
        /// </summary>
        public override System.Text.Encoding Encoding { get { return System.Text.Encoding.UTF8; } }
    }
    public class XML
    {
        /// <summary>
        /// Serializes obj with a plain StringWriter, so the declaration names utf-16. A null obj
        /// throws at GetType.
        /// </summary>
        public static string Get(object obj)
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(obj.GetType());
            System.IO.StringWriter writer = new System.IO.StringWriter();
            ser.Serialize(writer, obj);
            String request = writer.ToString();
            return request;
        }
    }
}
