using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace MfeInterop
{
    internal static class TransportSecurity
    {
        private static string primaryValue;
        private static string secondaryValue;
        private static string tertiaryValue;

        /// <summary>
        /// Mutable holder for a single string payload. It has no validation and no synchronisation.
        /// </summary>
        public sealed class PayloadHolder
        {
            private string payload;

            public string Payload
            {
                get
                {
                    return payload;
                }
                set
                {
                    payload = value;
                }
            }
        }

        /// <summary>
        /// Certificate check for the secured channel.
        /// </summary>
        [Serializable]
        internal sealed class CertificateValidator
        {
            public static RemoteCertificateValidationCallback ValidationCallback;
            public static readonly CertificateValidator Instance = CertificateValidatorFactory.ur();

            /// <summary>
            /// Accepts the remote certificate only when the TLS layer reports no policy errors. A
            /// name mismatch, an untrusted chain or a missing certificate causes rejection.
            /// </summary>
            internal bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }
    }
}
