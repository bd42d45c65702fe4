using RestSharp;

namespace NfceSupport
{
    /// <summary>
    /// Sends each operation's envelope JSON to the NFC-e API: production methods post to
    /// ServiceConstants.NfcePath, the H methods to ServiceConstants.NfcehPath, each followed by the
    /// operation's name. Returns the reply's content, or null when there was no response.
    /// </summary>
    internal static class SoapMessageFactory
    {
        internal static string NfeAutorizacaoLote(string json) { return Enviar(ServiceConstants.NfcePath, "NfeAutorizacaoLote", json); }
        internal static string HNfeAutorizacaoLote(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeAutorizacaoLote", json); }
        internal static string RecepcaoEvento(string json) { return Enviar(ServiceConstants.NfcePath, "RecepcaoEvento", json); }
        internal static string HRecepcaoEvento(string json) { return Enviar(ServiceConstants.NfcehPath, "RecepcaoEvento", json); }
        internal static string NfeAutorizacaoLoteZip(string json) { return Enviar(ServiceConstants.NfcePath, "NfeAutorizacaoLoteZip", json); }
        internal static string HNfeAutorizacaoLoteZip(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeAutorizacaoLoteZip", json); }
        internal static string NfeRetAutorizacaoLote(string json) { return Enviar(ServiceConstants.NfcePath, "NfeRetAutorizacaoLote", json); }
        internal static string HNfeRetAutorizacaoLote(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeRetAutorizacaoLote", json); }
        internal static string NfeInutilizacao(string json) { return Enviar(ServiceConstants.NfcePath, "NfeInutilizacao", json); }
        internal static string HNfeInutilizacao(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeInutilizacao", json); }
        internal static string NfeConsulta(string json) { return Enviar(ServiceConstants.NfcePath, "NfeConsulta", json); }
        internal static string HNfeConsulta(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeConsulta", json); }
        internal static string NfeStatusServico(string json) { return Enviar(ServiceConstants.NfcePath, "NfeStatusServico", json); }
        internal static string HNfeStatusServico(string json) { return Enviar(ServiceConstants.NfcehPath, "NfeStatusServico", json); }
        internal static string CadConsultaCadastro(string json) { return Enviar(ServiceConstants.NfcePath, "CadConsultaCadastro", json); }
        internal static string HCadConsultaCadastro(string json) { return Enviar(ServiceConstants.NfcehPath, "CadConsultaCadastro", json); }

        /// <summary>
        /// The JSON string itself is the body: RestSharp sends a string as it is.
        /// </summary>
        private static string Enviar(string caminho, string operacao, string json)
        {
            IRestResponse resposta = RequestHelper.GetRequest(caminho + operacao, json);
            return resposta?.Content;
        }
    }
}
