/*
 * Implements the message plumbing: framed reads and writes on the standard streams, decoding of a
 * request into Json, and dispatch to Sign. ProcessMessage reverses Main's reply encoding: it
 * parses the inner JSON text, decompresses its data field with ZipData, Base64-decodes the result
 * and deserializes it. Decoding failures are mapped to the code INVALID_CONTENT, and
 * ProcessMessage converts any exception into a Json with Result ERROR. IsValid is an extension
 * that Sign uses to match a tax code against a certificate.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace com.evtaro.thuphi
{
    public static class Utilities
    {
        /// <summary>
        /// Any exception here, from decoding or from Sign, is returned as Result ERROR with the
        /// message as Note instead of being thrown.
        /// </summary>
        public static Json ProcessMessage(JObject data)
        {


            try
            {
                Log.WriteLog("Enter ProcessMessage");

                // The envelope's data field holds JSON text, and that text's own data field is the
                // compressed payload.
                string rawData = data["data"].ToString();
                Log.WriteLog("\nRaw\n");
                JObject rawobj = JsonConvert.DeserializeObject<JObject>(rawData);
                Log.WriteLog(string.Format("Obj:{0}", rawobj["data"]));
                string message = ZipData.DecompressString(rawobj["data"].ToString().Replace("\"", ""));
                Log.WriteLog("After decode\n");
                Log.WriteLog(message);
                string message64 = Base64Decode(message);
                Log.WriteLog("After basedecode\n");

                Log.WriteLog(message64);
                Json json = GetEivList(message64);
                Log.WriteLog(JsonConvert.SerializeObject(json));

                // A request with cksRegister set is a registration and is not signed; otherwise
                // the declarations are signed.
                if (json.cksRegister == null)
                    Sign.SignEiv(ref json);
                else
                    Sign.GetInfoResgisterCertificate(ref json);

                return json;
            }
            catch (Exception ex)
            {
                Log.LogError(ex.Message);
                return new Json
                {
                    Result = "ERROR",
                    Note = ex.Message
                };
            }

        }


        /// <summary>
        /// Reads one message: a 4-byte length in machine byte order (BitConverter), then that many
        /// bytes of UTF-8 JSON. For example, a length of 10000 is read as chunks of 4096, 4096 and
        /// 1808; if the stream ends early, the shorter text is parsed.
        /// </summary>
        public static JObject Read()
        {
            try
            {
                Log.WriteLog("Enter Read");
                var stdin = Console.OpenStandardInput();
                var length = 0;

                var lengthBytes = new byte[4];
                stdin.Read(lengthBytes, 0, 4);

                length = BitConverter.ToInt32(lengthBytes, 0);
                Log.WriteLog(string.Format("length:{0}", length));
                // Negative lengths are rejected, and the catch below rethrows them as
                // INVALID_CONTENT.
                if (length < 0)
                    throw new Exception("INVALID_CONTENT");
                var content = new System.IO.MemoryStream();
                var chunk = new byte[4096];
                int remaining = length;
                int read;
                while (remaining > 0 && (read = stdin.Read(chunk, 0, Math.Min(chunk.Length, remaining))) > 0)
                {
                    content.Write(chunk, 0, read);
                    remaining -= read;
                }
                string text = Encoding.UTF8.GetString(content.ToArray());
                Log.WriteLog(string.Format("content:{0}", text));

                Log.WriteLog("\nParse\n");
                return JsonConvert.DeserializeObject<JObject>(text);

            }
            catch (Exception ex)
            {
                Log.WriteLog("parse lỗi");
                Log.LogError(ex.Message + "/n" + ex.StackTrace);
                // Every read or parse failure surfaces as INVALID_CONTENT, which Main's catch
                // treats as the end of the program.
                throw new Exception("INVALID_CONTENT");
            }

        }

        /// <summary>
        /// Wraps data as a data field in compact JSON and writes it with a 4-byte little-endian
        /// length prefix built byte by byte. For example, a 300-byte body is preceded by 0x2C 0x01
        /// 0x00 0x00.
        /// </summary>
        public static void Write(JToken data)
        {

            Log.WriteLog("Begin write");
            var json = new JObject();
            json["data"] = data;
            Log.WriteLog(json.ToString(Formatting.None));
            var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
            var stdout = Console.OpenStandardOutput();

            stdout.WriteByte((byte)((bytes.Length >> 0) & 0xFF));
            stdout.WriteByte((byte)((bytes.Length >> 8) & 0xFF));
            stdout.WriteByte((byte)((bytes.Length >> 16) & 0xFF));
            stdout.WriteByte((byte)((bytes.Length >> 24) & 0xFF));
            stdout.Write(bytes, 0, bytes.Length);
            // Flushing makes sure the reader receives the complete message before the next Read
            // blocks.
            stdout.Flush();
            Log.WriteLog("End Write");
        }
        /// <summary>
        /// Any deserialization error is replaced by INVALID_CONTENT, which drops the original
        /// detail.
        /// </summary>
        public static Json GetEivList(string data)
        {
            try
            {
                return JsonConvert.DeserializeObject<Json>(data);
            }
            catch
            {
                throw new Exception("INVALID_CONTENT");
            }

        }
        /// <summary>
        /// function Base64Encode
        /// </summary>
        /// <param name="plainText">plain text(kiểu string)</param>
        /// <returns>base64 encode string</returns>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Invalid Base64 becomes INVALID_CONTENT; the decoded bytes are read as UTF-8.
        /// </summary>
        public static string Base64Decode(string base64EncodedData)
        {
            try
            {
                var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
                return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch
            {
                throw new Exception("INVALID_CONTENT");
            }

        }

        /// <summary>
        /// Extension method, so cert.IsValid(taxCode) in Sign resolves here. Null is treated as
        /// empty, the two literal codes pass without the certificate being examined, and codes
        /// shorter than 10 characters fail. Otherwise it succeeds when the subject contains the
        /// full code or its first 10 characters; for example, 0312345678-001 also matches a subject
        /// containing only 0312345678.
        /// </summary>
        public static bool IsValid(this X509Certificate2 cert, string taxCode)
        {
            taxCode = (taxCode == null) ? "" : taxCode;
            if (taxCode == "0101300842-999" || taxCode == "0101300842")
            {
                Log.WriteLog("Taxcode Test");
                return true;
            }
            int lenTaxCode = taxCode.Length;
            if (lenTaxCode < 10)
                return false;
            string taxCode10 = taxCode;
            if (lenTaxCode > 10)
                taxCode10 = taxCode.Substring(0, 10);
            if (cert.Subject.IndexOf(taxCode) >= 0 || cert.Subject.IndexOf(taxCode10) >= 0)
                return true;
            else
                return false;
        }
    }
}
