/*
 * Holds the chosen certificate's serial, Base64 DER bytes, subject, issuer and validity dates,
 * filled in when a certificate is registered and returned with the reply.
 */
using System;

namespace com.evtaro.thuphi
{
    public class CKS_REGISTER
    {
        public string MA_DOANH_NGHIEP { get; set; }
        public string CKS_SERIAL { get; set; }
        public string CKS_CERT { get; set; }
        public string CKS_SUBJECT { get; set; }
        public string CKS_ISSUER { get; set; }
        public DateTime CKS_VALIDFROM { get; set; }
        public DateTime CKS_VALIDTO { get; set; }
    }
}
