/*
 * Sends each command as a JSON POST to the address in the MFE_URL environment variable and returns
 * the response body wrapped in a PayloadHolder. The static constructor installs
 * CertificateValidator's method as the shared TLS callback before SendCommand first runs, and each
 * call wires that callback into a fresh handler. Each call blocks until the reply arrives or the
 * timeout elapses.
 */
using System;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;

namespace MfeInterop
{
    internal static class TransportSecurity
    {
        private static string primaryValue;
        private static string secondaryValue;
        private static string tertiaryValue;

        static TransportSecurity()
        {
            // Runs before the class is first used, so ValidationCallback is already set when any
            // SendCommand reads it.
            CertificateValidator.ValidationCallback = CertificateValidator.Instance.ValidateCertificate;
        }

        /// <summary>
        /// Posts the command as JSON to the MFE service at MFE_URL, with the timeout in milliseconds
        /// and the server certificate checked by CertificateValidator, and hands back the reply
        /// text.
        /// </summary>
        internal static PayloadHolder SendCommand(object command, int timeout)
        {
            SocketsHttpHandler handler = new SocketsHttpHandler();
            handler.SslOptions.RemoteCertificateValidationCallback = CertificateValidator.ValidationCallback;
            // Disposing the client also disposes the handler it was given, so connections are not
            // reused between calls; HttpClient.Timeout rejects zero and any negative value other
            // than -1 ms, which means infinite.
            using (HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromMilliseconds(timeout) })
            {
                // Newtonsoft serializes the command's public properties, so the JSON field names
                // are the property names, such as Code and NumSessao.
                StringContent content = new StringContent(JsonConvert.SerializeObject(command), Encoding.UTF8, "application/json");
                // Waits synchronously on the async call, and a timeout surfaces as
                // TaskCanceledException; the HTTP status code is not checked, so an error reply
                // body is returned like any other.
                HttpResponseMessage response = client.PostAsync(Environment.GetEnvironmentVariable("MFE_URL"), content).GetAwaiter().GetResult();
                return new PayloadHolder { Payload = response.Content.ReadAsStringAsync().GetAwaiter().GetResult() };
            }
        }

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

        [Serializable]
        internal sealed class CertificateValidator
        {
            public static RemoteCertificateValidationCallback ValidationCallback;
            public static readonly CertificateValidator Instance = new CertificateValidator();

            internal bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                // Accepts the certificate only when the platform reported no policy errors, so a
                // name mismatch, a broken chain or a missing certificate is rejected.
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }
    }
}
