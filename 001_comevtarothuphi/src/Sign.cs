/*
 * Selects a certificate from the current user's personal store through a Windows selection dialog,
 * then uses it either to describe the certificate for registration or to sign XML declarations.
 * ProcessMessage calls SignEiv or GetInfoResgisterCertificate depending on whether the request
 * carries cksRegister. SignEiv picks one certificate through GetCertificate, then signs each
 * declaration's content with Sign247 and, for items flagged IsBangKe, the manifest with SignE.
 * Failures are thrown as short code strings such as NO_CERT or CERT_CANCEL, which ProcessMessage
 * turns into the reply's Note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Security.Cryptography.Xml;
using System.Xml.Linq;


namespace com.evtaro.thuphi
{
    /// <summary>
    /// Wraps the certificate chosen by GetCertificate; only Certificate is set there.
    /// </summary>
    public class Signature
    {
        public X509Certificate2 Certificate { get; set; }
        public SignatureError Error { get; set; }
    }

    public static class Sign
    {
        /// <summary>
        /// Id that SignE references (as #Content) when signing manifests; Sign247 receives it but
        /// signs the whole document.
        /// </summary>
        private const string Uri = "Content";
        /// <summary>
        /// Registration path: runs the same store filtering, dialog and checks as GetCertificate
        /// but skips the serial-list check, then stores the certificate's details in
        /// json.cksRegister, replacing the request's value. Exceptions propagate to ProcessMessage.
        /// </summary>
        public static void GetInfoResgisterCertificate(ref Json json)
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // OpenExistingOnly fails rather than creating the store when it does not exist.
            store.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = store.Certificates;
            // Keeps only certificates whose validity period contains the current time; the final
            // false means the chain does not have to validate.
            X509Certificate2Collection fcollection = collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            store.Close();
            if (!(fcollection.Count > 0))
                throw new Exception("NO_CERT");
            // Shows a modal dialog; SingleSelection returns at most one certificate, and an empty
            // result means the dialog closed without a choice.
            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(fcollection, "Danh sách chữ ký số", "Chọn chữ ký số để đăng ký sử dụng trên hệ thống thu phí.", X509SelectionFlag.SingleSelection);
            Log.WriteLog(string.Format("No of cert {0}", scollection.Count));
            if (!(scollection.Count > 0))
                throw new Exception("CERT_CANCEL");
            X509Certificate2 cert = scollection[0];
            Log.WriteLog("taxCode: " + json.TaxCode + ", cksRequiredMatch= " + json.cksRequiredMatch);
            // With cksRequiredMatch set to 1, the Utilities.IsValid extension requires the tax
            // code to appear in the certificate subject.
            if (json.cksRequiredMatch == 1 && !cert.IsValid(json.TaxCode))
                throw new Exception("CERT_NOTMATCH");

            // The expiry string is formatted in the current culture and parsed back the same way
            // so it can be compared with the current time.
            DateTime eDate = DateTime.Parse(cert.GetExpirationDateString());
            if (eDate < DateTime.Now)
                throw new Exception("CERT_EXPIRED");

            CKS_REGISTER cksregister = new CKS_REGISTER();
            cksregister.CKS_SERIAL = cert.SerialNumber;
            // Stores the DER-encoded certificate as Base64 so the receiver can rebuild it.
            cksregister.CKS_CERT = Convert.ToBase64String(cert.RawData);
            cksregister.CKS_SUBJECT = cert.Subject;
            cksregister.CKS_VALIDFROM = DateTime.Parse(cert.GetEffectiveDateString());
            cksregister.CKS_VALIDTO = eDate;
            cksregister.CKS_ISSUER = cert.Issuer;
            json.cksRegister = cksregister;
        }
        /// <summary>
        /// Signing path: the same selection and checks as GetInfoResgisterCertificate, plus a
        /// requirement that the chosen serial appears in lstSerialCks; with the default arguments
        /// the list is null, which ends with CERT_REGISTER_NOT_EXIST.
        /// </summary>
        public static Signature GetCertificate(string taxCode, List<string> lstSerialCks = null, int cksRequiredMatch = 0)
        {
            try
            {
                X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
                store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection collection = store.Certificates;
                X509Certificate2Collection fcollection = collection.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                store.Close();
                if (!(fcollection.Count > 0))
                    throw new Exception("NO_CERT");
                X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(fcollection, "Danh sách chữ ký số", "Chọn chữ ký số để thực hiện ký tờ khai nộp phí", X509SelectionFlag.SingleSelection);
                Log.WriteLog(string.Format("No of cert {0}", scollection.Count));
                if (!(scollection.Count > 0))
                    throw new Exception("CERT_CANCEL");
                X509Certificate2 cert = scollection[0];
                Log.WriteLog("taxCode: " + taxCode + ", cksRequiredMatch= " + cksRequiredMatch);
                if (cksRequiredMatch == 1 && !cert.IsValid(taxCode))
                    throw new Exception("CERT_NOTMATCH");

                DateTime eDate = DateTime.Parse(cert.GetExpirationDateString());
                if (eDate < DateTime.Now)
                    throw new Exception("CERT_EXPIRED");
                if (lstSerialCks == null)
                {
                    throw new Exception("CERT_REGISTER_NOT_EXIST");
                }

                // When the list contains this marker string the serial comparison is skipped;
                // otherwise the serial must match an entry exactly, since List.Contains compares
                // strings ordinally and case-sensitively.
                if (!lstSerialCks.Contains("CKS-THUPHI-DRAVOVAN-EVTARO-SERIAL"))
                {
                    if (!lstSerialCks.Contains(scollection[0].SerialNumber))
                    {
                        throw new Exception("CERT_REGISTER_NOT_EXIST");
                    }
                }
                return new Signature
                {
                    Certificate = scollection[0],
                };

            }
            catch (Exception e)
            {
                Log.LogError("GetCertificate");
                Log.LogError(e.Message);
                Log.LogError(e.StackTrace);
                // Rethrows with the original stack so the code string reaches the Note set by
                // ProcessMessage.
                throw;
            }
        }

        /// <summary>
        /// Checks the signature with the public key of the certificate embedded in the signature
        /// itself. It needs exactly one direct Signature child of the root holding exactly one
        /// X509Certificate element; SingleOrDefault throws on duplicates, and a missing element
        /// makes the next step throw.
        /// </summary>
        public static bool VerifyXmlFile(XmlDocument xmlDoc)
        {
            SignedXml signedXml = new SignedXml(xmlDoc);
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");
            XElement root = XElement.Parse(xmlDoc.InnerXml);
            XElement eleSignature = (from x in root.Elements()
                                     where x.Name.LocalName.Equals("Signature")
                                     select x).SingleOrDefault<XElement>();
            string scert = (from x in eleSignature.Descendants()
                            where x.Name.LocalName.Equals("X509Certificate")
                            select x).SingleOrDefault<XElement>().Value.Trim();
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(scert));
            // GetElementsByTagName matches by qualified name anywhere in the document, so this is
            // the first Signature element in document order.
            signedXml.LoadXml((XmlElement)nodeList[0]);
            return signedXml.CheckSignature(cert.PublicKey.Key);
        }
        /// <summary>
        /// XML sign
        /// </summary>
        /// <param name="json"></param>
        public static void SignEiv(ref Json json)
        {
            Log.WriteLog("Start Sign");
            List<ToKhaiKy> lstToKhai = json.lstToKhaiNopPhi;
            // Becomes the Signature Id attribute that SignE writes on manifest signatures.
            string signer = (json.Signer == Signer.ThuPhi_DoanhNghiep) ? "ThuPhi_DoanhNghiep" : "ThuPhi_QuanHaiAn";
            // An empty list fails with INVALID_CONTENT; a null list makes Any throw, and
            // ProcessMessage turns that into an error reply as well.
            if (!lstToKhai.Any())
            {
                json.Note = "Error";
                throw new Exception("INVALID_CONTENT");
            }

            else
            {
                List<ToKhaiKy> soloToKhaiKies = new List<ToKhaiKy>();
                // Certificate selection happens before the loop, so cancelling it aborts before
                // any item is touched.
                Signature signature = GetCertificate(json.TaxCode, json.lstSerialCks, json.cksRequiredMatch);
                foreach (ToKhaiKy item in lstToKhai)
                {
                    try
                    {
                        string strContent = item.Content;
                        XmlDocument xmlContent = new XmlDocument();
                        xmlContent.LoadXml(strContent);
                        Log.WriteLog("Sign 247..");
                        // The content signature covers the whole document; Content is reassigned
                        // only after the manifest also signs, so a failure leaves the original XML
                        // in place.
                        strContent = Sign247(xmlContent, signature.Certificate, Uri, signer);
                        if (item.IsBangKe)
                        {
                            Log.WriteLog("Sign Manifest");
                            XmlDocument xmlManifest = new XmlDocument();
                            xmlManifest.LoadXml(item.Manifest);
                            // The manifest signature references the element with Id Content inside
                            // the manifest and carries the signer name as its Id.
                            item.Manifest = SignE(xmlManifest, signature.Certificate, Uri, signer);
                        }

                        item.Content = strContent;
                        item.Result = "OK";
                        soloToKhaiKies.Add(item);
                    }
                    catch (Exception ex)
                    {
                        Log.LogError(ex.Message);
                        item.Result = "E";
                        soloToKhaiKies.Add(item);
                        Log.LogError(ex.StackTrace);
                        // Any per-item failure becomes CERT_CANCEL and stops the loop, so later
                        // items are not signed and the whole request is answered as an error.
                        throw new Exception("CERT_CANCEL");
                    }
                }
                // Holds the same objects, already updated in place, in input order.
                json.lstToKhaiNopPhi = soloToKhaiKies;
                Log.WriteLog("Sign - Done");
            }

        }
        /// <summary>
        /// Signs the element whose Id matches uri with an enveloped signature and appends the
        /// Signature element as the last child of the document root, changing xmldoc in place and
        /// returning its full XML. For example, uri Content becomes the reference #Content, and the
        /// signature Id is set to signer.
        /// </summary>
        public static string SignE(XmlDocument xmldoc, X509Certificate2 cert, string uri, string signer)
        {
            if (string.IsNullOrEmpty(uri)) throw new Exception("Chưa cung cấp thông tin id thẻ thuphiData");
            if (!cert.HasPrivateKey) throw new Exception("Chứng thư không có khóa bí mật");
            // SignedXml resolves #value references through Id-style attributes, so the leading #
            // is required.
            if (!uri.StartsWith("#")) uri = "#" + uri;
            try
            {
                SignedXml signedXml = new SignedXml(xmldoc);

                // get x509
                KeyInfo keyInfo = new KeyInfo();
                // KeyInfo carries the full certificate plus its issuer name and serial so a
                // verifier can find the key.
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);
                keyInfoData.AddIssuerSerial(cert.IssuerName.Name, cert.SerialNumber);
                keyInfo.AddClause(keyInfoData);
                signedXml.KeyInfo = keyInfo;
                signedXml.SigningKey = cert.PrivateKey;
                // SignedInfo is canonicalized with inclusive XML canonicalization, without
                // comments.
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
                Reference reference = new Reference(uri);
                // The enveloped transform removes the Signature element from the digest input, so
                // appending it afterwards leaves the digest unchanged.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

                reference.AddTransform(new XmlDsigC14NTransform());


                Reference reference2 = new Reference("#AMadeUpTimeStamp");
                reference2.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference2.AddTransform(new XmlDsigC14NTransform());
                signedXml.AddReference(reference);
                signedXml.Signature.Id = signer;
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // GetXml returns an element owned by another document, so it must be imported
                // before it can be appended.
                xmldoc.DocumentElement.AppendChild(xmldoc.ImportNode(xmlDigitalSignature, true));
                return xmldoc.OuterXml;
            }
            catch (Exception ex)
            {
                Log.LogError(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Works like SignE, except that the reference uses the empty URI, only the enveloped
        /// transform is applied, and the signature Id is set to empty; the uri argument is only
        /// validated.
        /// </summary>
        public static string Sign247(XmlDocument xmldoc, X509Certificate2 cert, string uri, string signer)
        {
            if (string.IsNullOrEmpty(uri)) throw new Exception("Chưa cung cấp thông tin id thẻ thuphiData");
            if (!cert.HasPrivateKey) throw new Exception("Chứng thư không có khóa bí mật");
            if (!uri.StartsWith("#")) uri = "#" + uri;
            try
            {
                SignedXml signedXml = new SignedXml(xmldoc);
                KeyInfo keyInfo = new KeyInfo();
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);
                keyInfoData.AddIssuerSerial(cert.IssuerName.Name, cert.SerialNumber);
                keyInfo.AddClause(keyInfoData);
                signedXml.KeyInfo = keyInfo;
                signedXml.SigningKey = cert.PrivateKey;
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";
                // The empty URI selects the whole containing document, so every element falls
                // under the digest.
                Reference reference = new Reference("");
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
               
                Reference reference2 = new Reference("#AMadeUpTimeStamp");
                reference2.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                reference2.AddTransform(new XmlDsigC14NTransform());
                signedXml.AddReference(reference);
                signedXml.Signature.Id = "";
                signedXml.ComputeSignature();
                XmlElement xmlDigitalSignature = signedXml.GetXml();
                xmldoc.DocumentElement.AppendChild(xmldoc.ImportNode(xmlDigitalSignature, true));
                return xmldoc.OuterXml;
            }
            catch (Exception ex)
            {
                Log.LogError(ex.StackTrace);
                throw ex;
            }
        }
    }

    /// <summary>
    /// Status codes for a Signature result; signing failures in this code are reported through
    /// exception message strings rather than through these values.
    /// </summary>
    public enum SignatureError
    {
        Ok = 0,
        NoCert = 1,
        Cancel = 2,
        Expired = 3,
        Orther = 4
    }

}
