namespace MfeInterop
{
    internal static class ResponseFormatter
    {
        /// <summary>
        /// The reply text that TransportSecurity.hx brought back.
        /// </summary>
        internal static string hn(TransportSecurity.PayloadHolder resposta)
        {
            return resposta.Payload;
        }
    }
}
