/*
 * Runs a loop that reads length-prefixed JSON requests from standard input, passes each one to
 * Utilities.ProcessMessage for signing or certificate registration, and writes one reply to
 * standard output. Json is the shared request and response shape: the incoming payload is
 * deserialized into it, Sign fills in its results, and Main serializes it back. Successful replies
 * are Base64-encoded and then compressed by ZipData, while errors go out as a small plain JSON
 * string. Log writes debug and error text to files in the working directory when the isLog app
 * setting is "1".
 */
using System;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace com.evtaro.thuphi
{
    /// <summary>
    /// JSON Class
    /// </summary>
    public class ToKhaiKy
    {
        public decimal Id { get; set; }
        /// <summary>
        /// XML to be signed; it is replaced with the signed document when signing succeeds.
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// Second XML document, signed only when IsBangKe is true; it must contain an element whose
        /// Id is Content, because SignE references #Content.
        /// </summary>
        public string Manifest { get; set; }
        /// <summary>
        /// Set to OK after signing, or to E when signing this item throws.
        /// </summary>
        public string Result { get; set; }
        public bool IsBangKe { get; set; }
    }

    public class Json
    {
        public string maDoanhNghiep { get; set; }
        /// <summary>
        /// Registered certificate serials; a null or missing list makes GetCertificate fail with
        /// CERT_REGISTER_NOT_EXIST.
        /// </summary>
        public List<string> lstSerialCks { get; set; }
        public List<ToKhaiKy> lstToKhaiNopPhi { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Resolves to the namespace-level Signer enum, not Enum.Signer; a missing value
        /// deserializes as ThuPhi_DoanhNghiep.
        /// </summary>
        public Signer Signer { get; set; }
        public string TaxCode { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// ERROR marks a failed request; EXIT makes Main stop after replying.
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// A non-null value in a request selects the registration path in ProcessMessage, and that
        /// path overwrites it with the selected certificate's details.
        /// </summary>
        public CKS_REGISTER cksRegister { get; set; }
        /// <summary>
        /// A value of 1 enables the tax-code check against the certificate subject; any other value
        /// skips it.
        /// </summary>
        public int cksRequiredMatch { get; set; }
    }


    public class Enum
    {
        public enum Signer
        {
            ThuPhi_DoanhNghiep,
            ThuPhi_QuanHaiAn
        }
    }

    public enum Signer
    {
        ThuPhi_DoanhNghiep,
        ThuPhi_QuanHaiAn
    }

    /// <summary>
    /// Write Log function for debug
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Relative path, so the log lands in the process's current directory.
        /// </summary>
        private const string Path = "debug" + ".txt";
        private const string Error = "error" + ".txt";
        public static void WriteLog(string msg)
        {
            // Logging happens only when the isLog app setting is exactly "1"; otherwise the call
            // does nothing.
            string isLog = System.Configuration.ConfigurationSettings.AppSettings["isLog"];
            if (isLog == "1")
            {
                string content = string.Format("=========={0}==========\n{1}\n", DateTime.Now, msg);
                if (!System.IO.File.Exists(Path))
                {
                    System.IO.File.WriteAllText(Path, content);
                }
                else
                {

                    System.IO.File.AppendAllText(Path, content);
                }
            }
        }

        public static void LogError(string msg)
        {
            string isLog = System.Configuration.ConfigurationSettings.AppSettings["isLog"];
            if (isLog == "1")
            {
                string content = string.Format("=========={0}==========\n{1}\n", DateTime.Now, msg);
                if (!System.IO.File.Exists(Error))
                {
                    System.IO.File.WriteAllText(Error, content);
                }
                else
                {

                    System.IO.File.AppendAllText(Error, content);
                }
            }

        }
    }


    /// <summary>
    /// Main Class
    /// </summary>
    class Program
    {

        static void Main(string[] args)
        {
            try
            {
                Log.WriteLog("Connected!");
                JObject data;
                // Each framed message yields a JObject and a null result ends the loop, while a
                // read failure throws into the outer catch and ends the program.
                while ((data = Utilities.Read()) != null)
                {
                    string rawData = data["data"].ToString();

                    // Quotes are stripped and case is ignored, so test or "Test" both count as a
                    // probe; the reply is OK and the process exits.
                    if (rawData.Replace("\"", "").ToUpper().Equals("TEST"))
                    {
                        Log.WriteLog(string.Format("Data:{0}", rawData));
                        Log.WriteLog("Enter Test func");
                        Utilities.Write("OK");
                        return;
                    }

                    Json json = Utilities.ProcessMessage(data);
                    var value = JsonConvert.SerializeObject(json);
                    // The order matters: the reply is serialized, Base64-encoded as UTF-8 and then
                    // compressed, which is the reverse of how ProcessMessage decodes requests.
                    string content = Utilities.Base64Encode(value);
                    Log.WriteLog(value);
                    // Error replies skip the encoding and carry only Result and Note in a
                    // hand-built JSON string.
                    if (json.Result != "ERROR")
                    {
                        Utilities.Write(ZipData.CompressString(content));
                    }
                    else
                        Utilities.Write(string.Format("{{\"Result\":\"{0}\",\"Note\":\"{1}\"}}", json.Result, json.Note));

                    // Result keeps whatever value the request carried unless an error replaces it,
                    // so a request with Result EXIT ends the program after its reply.
                    if (json.Result == "EXIT")
                    {
                        return;
                    }
                    Log.WriteLog("End");
                }
                Log.WriteLog("Disconnected!");

            }
            catch (Exception ex)
            {
                // Any exception, including INVALID_CONTENT from Read, ends the program after the
                // stack trace is logged.
                Log.LogError("Program-Main");
                Log.LogError(ex.StackTrace);
            }

        }
    }
}
