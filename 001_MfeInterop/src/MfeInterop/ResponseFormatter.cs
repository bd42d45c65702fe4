namespace MfeInterop
{
    internal static class ResponseFormatter
    {
        /// <summary>
        /// The reply text that TransportSecurity.SendCommand brought back.
        /// </summary>
        internal static string Format(TransportSecurity.PayloadHolder resposta)
        {
            return resposta.Payload;
        }
    }
}
