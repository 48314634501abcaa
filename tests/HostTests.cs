/*
 * Tests the messaging host in two ways. RunHost starts the built exe and exchanges length-prefixed
 * frames over standard input and output. Send and the garbled-payload test call
 * Utilities.ProcessMessage directly in this process. Sign requests use the first certificate in
 * the current user's personal store, and the tests check per-item results, error notes, the filled
 * certificate fields, and signatures that stop verifying once signed text changes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using com.evtaro.thuphi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

// Needs the throwaway certificate store of tests/cert-store.sh (see the README).
public class HostTests
{
    static readonly string Exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "com.evtaro.thuphi.exe");
    /// <summary>
    /// The inner data here is plain text, not a compressed payload, so decoding it must fail.
    /// </summary>
    const string Garbled = "{\"data\":\"{\\\"data\\\":\\\"not compressed\\\"}\"}";
    /// <summary>
    /// This is the answer frame expected for Garbled: an ERROR result with note INVALID_CONTENT,
    /// serialized as a string inside the outer data.
    /// </summary>
    const string Invalid = "{\"data\":\"{\\\"Result\\\":\\\"ERROR\\\",\\\"Note\\\":\\\"INVALID_CONTENT\\\"}\"}";

    /// <summary>
    /// The tests treat this certificate as the registered one. The index fails if the store holds
    /// no certificate.
    /// </summary>
    static string StoreSerial()
    {
        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadOnly);
        return store.Certificates[0].SerialNumber;
    }

    // As the browser extension sends it: data is a JSON text whose data is the compressed base64 request.
    static Json Send(object request)
    {
        // The order is JSON, then base64, then compression. The inner object is turned into text,
        // so the outer data is a JSON string and not a nested object.
        string payload = ZipData.CompressString(Utilities.Base64Encode(JsonConvert.SerializeObject(request)));
        JObject message = new JObject { ["data"] = new JObject { ["data"] = payload }.ToString() };
        return Utilities.ProcessMessage(message);
    }

    static Json SignRequest(List<ToKhaiKy> items, string serial)
    {
        // The tax code matches the MST in the store certificate's subject, as
        // RegisterFillsTheChosenCertificate checks, so only tests that change it reach
        // CERT_NOTMATCH.
        return new Json { TaxCode = "0102030405", Signer = Signer.ThuPhi_QuanHaiAn, lstSerialCks = new List<string> { serial }, lstToKhaiNopPhi = items };
    }

    static List<ToKhaiKy> TwoItems()
    {
        // The second item also carries a Manifest whose Dong element has Id "Content". The signing
        // test expects the manifest signature to reference #Content, and the verify test alters
        // the SoTien values.
        return new List<ToKhaiKy>
        {
            new ToKhaiKy { Id = 1, Content = "<ToKhai><SoTien>1000</SoTien></ToKhai>" },
            new ToKhaiKy { Id = 2, Content = "<ToKhai><SoTien>2000</SoTien></ToKhai>", IsBangKe = true, Manifest = "<BangKe><Dong Id=\"Content\"><SoTien>2000</SoTien></Dong></BangKe>" },
        };
    }

    static List<string> RunHost(string exe, string workDir, params string[] messages)
    {
        bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        ProcessStartInfo start = new ProcessStartInfo(windows ? exe : "mono", windows ? "" : "\"" + exe + "\"")
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = workDir,
        };
        using (Process host = Process.Start(start))
        {
            Stream stdin = host.StandardInput.BaseStream;
            foreach (string message in messages)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(message);
                // Each frame is a 4-byte length from BitConverter, in the machine's byte order,
                // followed by the UTF-8 bytes. The length counts bytes, not characters.
                stdin.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                stdin.Write(bytes, 0, bytes.Length);
            }
            stdin.Flush();
            // As the browser does, stdin stays open until an answer has come for each message.
            BinaryReader stdout = new BinaryReader(host.StandardOutput.BaseStream);
            // Reading runs on a task so that a host that never answers ends the test after 60 s
            // instead of hanging it. The assertion on answered comes before Result, which would
            // otherwise keep blocking.
            Task<List<string>> reading = Task.Run(() =>
            {
                List<string> answers = new List<string>();
                foreach (string message in messages)
                    answers.Add(Encoding.UTF8.GetString(stdout.ReadBytes(stdout.ReadInt32())));
                return answers;
            });
            bool answered = reading.Wait(60000);
            // Closing stdin ends the host's input, and the test then requires the host to exit
            // within 60 s.
            stdin.Close();
            Assert.True(answered);
            Assert.True(host.WaitForExit(60000));
            return reading.Result;
        }
    }

    [Fact]
    public void HandshakeIsAnsweredOk()
    {
        Assert.Equal(new[] { "{\"data\":\"OK\"}" }, RunHost(Exe, Path.GetTempPath(), "{\"data\":\"TEST\"}"));
        // A frame's length counts bytes: a message with multi-byte characters is read to its end and answered.
        Assert.Equal(new[] { Invalid }, RunHost(Exe, Path.GetTempPath(), Garbled.Replace("not", "chưa")));
    }

    [Fact]
    public void SignsEachItemAndItsManifest()
    {
        // A null top-level Result together with OK on every item means full success.
        Json json = Send(SignRequest(TwoItems(), StoreSerial()));
        Assert.Null(json.Result);
        Assert.All(json.lstToKhaiNopPhi, item => Assert.Equal("OK", item.Result));
        Assert.All(json.lstToKhaiNopPhi, item => Assert.Contains("<SignatureValue>", item.Content));
        XmlDocument manifest = new XmlDocument();
        manifest.LoadXml(json.lstToKhaiNopPhi[1].Manifest);
        // This signature is expected to carry the Signer member's name as its Id and to reference
        // the Dong element marked Id="Content".
        XmlElement signature = (XmlElement)manifest.GetElementsByTagName("Signature")[0];
        Assert.Equal("ThuPhi_QuanHaiAn", signature.GetAttribute("Id"));
        Assert.Contains("<Reference URI=\"#Content\">", signature.OuterXml);
    }

    [Fact]
    public void SigningErrorsGiveTheirCodes()
    {
        // Each request differs from a valid one in one point: no items, an unregistered serial, or
        // a tax code other than the certificate's with cksRequiredMatch = 1.
        Assert.Equal("INVALID_CONTENT", Send(SignRequest(new List<ToKhaiKy>(), StoreSerial())).Note);
        Json unregistered = Send(SignRequest(TwoItems(), "0123456789"));
        Assert.Equal("ERROR", unregistered.Result);
        Assert.Equal("CERT_REGISTER_NOT_EXIST", unregistered.Note);
        Json otherTaxCode = SignRequest(TwoItems(), StoreSerial());
        otherTaxCode.TaxCode = "0999999999";
        otherTaxCode.cksRequiredMatch = 1;
        Assert.Equal("CERT_NOTMATCH", Send(otherTaxCode).Note);
        // An item that cannot be signed fails the whole request.
        Assert.Equal("CERT_CANCEL", Send(SignRequest(new List<ToKhaiKy> { new ToKhaiKy { Content = "not xml" } }, StoreSerial())).Note);
        // Send runs ProcessMessage in this process, so it sees this variable. With "00", which is
        // not a serial in the store, no certificate is chosen and CERT_CANCEL is expected.
        Environment.SetEnvironmentVariable("CERT_SELECT_SERIAL", "00");
        try
        {
            Assert.Equal("CERT_CANCEL", Send(SignRequest(TwoItems(), StoreSerial())).Note);
        }
        finally
        {
            // Cleared in finally so that later tests in this process pick the first certificate
            // again.
            Environment.SetEnvironmentVariable("CERT_SELECT_SERIAL", null);
        }
    }

    [Fact]
    public void RegisterFillsTheChosenCertificate()
    {
        // An empty CKS_REGISTER comes back filled. CKS_CERT is base64 DER, which is rebuilt into
        // an X509Certificate2 to compare serial, issuer and validity.
        Json json = Send(new Json { cksRegister = new CKS_REGISTER(), TaxCode = "0102030405", cksRequiredMatch = 1 });
        X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(json.cksRegister.CKS_CERT));
        Assert.Equal(StoreSerial(), json.cksRegister.CKS_SERIAL);
        Assert.Equal(cert.SerialNumber, json.cksRegister.CKS_SERIAL);
        Assert.Contains("MST:0102030405", json.cksRegister.CKS_SUBJECT);
        Assert.Equal(cert.Issuer, json.cksRegister.CKS_ISSUER);
        Assert.True(json.cksRegister.CKS_VALIDFROM < DateTime.Now && DateTime.Now < json.cksRegister.CKS_VALIDTO);

        // A branch's 13-character tax code matches on its first ten characters.
        Assert.NotNull(Send(new Json { cksRegister = new CKS_REGISTER(), TaxCode = "0102030405-001", cksRequiredMatch = 1 }).cksRegister.CKS_CERT);
        Json other = Send(new Json { cksRegister = new CKS_REGISTER(), TaxCode = "0999999999", cksRequiredMatch = 1 });
        Assert.Equal("CERT_NOTMATCH", other.Note);
    }

    [Fact]
    public void VerifyFailsOnceSignedContentChanges()
    {
        foreach (ToKhaiKy item in Send(SignRequest(TwoItems(), StoreSerial())).lstToKhaiNopPhi)
        {
            foreach (string signed in item.IsBangKe ? new[] { item.Content, item.Manifest } : new[] { item.Content })
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(signed);
                Assert.True(Sign.VerifyXmlFile(doc));
                // The edited SoTien lies inside the signed content, so VerifyXmlFile must now
                // return false.
                doc.GetElementsByTagName("SoTien")[0].InnerText = "1";
                Assert.False(Sign.VerifyXmlFile(doc));
            }
        }
    }

    [Fact]
    public void GarbledPayloadIsInvalidContent()
    {
        Json json = Utilities.ProcessMessage(JObject.Parse(Garbled));
        Assert.Equal("ERROR", json.Result);
        Assert.Equal("INVALID_CONTENT", json.Note);
    }

    [Theory]
    [InlineData("1", true)]
    [InlineData("0", false)]
    public void IsLogTurnsTheLogFilesOnAndOff(string isLog, bool written)
    {
        // Each run gets a fresh folder holding copies of the exe and Newtonsoft.Json.dll plus an
        // exe.config with isLog, so the setting and the log files stay apart from the build
        // output.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        string exe = Path.Combine(dir, "com.evtaro.thuphi.exe");
        File.Copy(Exe, exe);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Newtonsoft.Json.dll"), Path.Combine(dir, "Newtonsoft.Json.dll"));
        File.WriteAllText(exe + ".config", "<configuration><appSettings><add key=\"isLog\" value=\"" + isLog + "\" /></appSettings></configuration>");
        // Two frames in one input: each is answered.
        Assert.Equal(new[] { Invalid, Invalid }, RunHost(exe, dir, Garbled, Garbled));
        Assert.Equal(written, File.Exists(Path.Combine(dir, "debug.txt")));
        Assert.Equal(written, File.Exists(Path.Combine(dir, "error.txt")));
        Directory.Delete(dir, true);
    }
}
