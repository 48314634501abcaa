// Stand-in for the Windows certificate dialog, which Mono leaves unimplemented. It is compiled
// into the host only off Windows. In place of the user's click it picks the certificate whose
// SerialNumber is in the environment variable CERT_SELECT_SERIAL; when that is unset, the first
// certificate of the list (OK on the one highlighted). A serial that is not in the list gives an
// empty collection, as Cancel does.
using System;

namespace System.Security.Cryptography.X509Certificates
{
    public static class X509Certificate2UI
    {
        public static X509Certificate2Collection SelectFromCollection(X509Certificate2Collection certificates, string title, string message, X509SelectionFlag selectionFlag)
        {
            X509Certificate2Collection selected = new X509Certificate2Collection();
            string serial = Environment.GetEnvironmentVariable("CERT_SELECT_SERIAL");
            foreach (X509Certificate2 cert in certificates)
            {
                if (serial == null || string.Equals(cert.SerialNumber, serial, StringComparison.OrdinalIgnoreCase))
                {
                    selected.Add(cert);
                    break;
                }
            }
            return selected;
        }
    }
}
