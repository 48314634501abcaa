/*
 * Loads test.xml from the working directory, picks a certificate through GetCertificate with an
 * empty tax code and no serial list, and signs the element with Id data using SignE, discarding
 * the result.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace com.evtaro.thuphi
{
    static class Test
    {
        public static void Sign()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load("test.xml");
            X509Certificate2 cert = com.evtaro.thuphi.Sign.GetCertificate("").Certificate;
            com.evtaro.thuphi.Sign.SignE(xmldoc, cert, "data", "seller");
        }
    }
}
