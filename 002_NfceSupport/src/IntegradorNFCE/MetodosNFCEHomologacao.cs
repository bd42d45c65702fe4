/*
 * Wraps each NFCe service call in a static method that copies its string arguments into a new
 * EnvelopeRequest, serializes it with RequestHelper.ToJson and passes the JSON to the matching
 * H-prefixed SoapMessageFactory method. The reply comes back through Convert.ToString. The
 * wrappers keep no state of their own, because each call builds its own envelope, so they can be
 * called in any order. Any exception inside a wrapper is caught, logged through
 * ErrorLogger.SaveLog with the wrapper name and a service label, and turned into an empty string.
 * The eight methods pair one to one with those of MetodosNFCEProducao and differ from them only in
 * the factory method called and in some method labels.
 */
using IntegradorNFCE;
using NfceSupport;
using System;
using System.Data.Common;

namespace IntegradorNFCE
{
    public class MetodosNFCEHomologacao
    {
        /// <summary>
        /// Submits an authorization lot. Here numeroSessao is the last parameter, while every other
        /// wrapper in this class takes it second. A caller passing arguments by position must
        /// therefore order them differently for this method; named arguments avoid the mismatch.
        /// </summary>
        public static string HNfeAutorizacaoLote12(string dados, string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "", string ValorNFCe = "",
                                                    string dadosIntegrador = "", string numeroSessao = "")
        {
            // The try covers building the envelope, ToJson and the factory call, so a failure in
            // any of them ends in the same catch and gives the same empty result.
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                // The four credential properties are set to empty strings rather than left at
                // their null default; no argument of this method reaches them.
                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // This label is HNfeAutorizacaoLote, with the H prefix; the production wrapper
                // sends NfeAutorizacaoLote instead.
                Envio.method = "HNfeAutorizacaoLote";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                // Only this wrapper, HRecepcaoEvento and HNfeInutilizacao2Soap12 copy the document
                // number, generation timestamp and value; the other wrappers leave these three
                // properties null.
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;
                // The envelope is serialized only here, after every property is set, so an
                // assignment moved below this line would not reach the JSON.
                return Convert.ToString(SoapMessageFactory.HNfeAutorizacaoLote(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                // The exception is logged and swallowed, not rethrown. The second argument names
                // the wrapper and the third repeats the label, which identifies the failing call
                // in the log.
                ErrorLogger.SaveLog(ex.ToString(), "HNfeAutorizacaoLote12", "HNfeAutorizacaoLote");
            }
            // Reached only after a caught exception, so the caller sees failure as an empty
            // string, the same value an empty reply would produce.
            return "";
        }

        /// <summary>
        /// Event reception wrapper. It fills the same envelope fields as HNfeAutorizacaoLote12 but
        /// takes numeroSessao as its second parameter.
        /// </summary>
        public static string HRecepcaoEvento(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "",
                            string ValorNFCe = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // Unlike the lot labels, this one has no H prefix and equals the label the
                // production class sends; only the call to SoapMessageFactory.HRecepcaoEvento
                // below picks the H variant.
                Envio.method = "RecepcaoEvento";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;

                return Convert.ToString(SoapMessageFactory.HRecepcaoEvento(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                // Here the wrapper name and the logged label are the same string.
                ErrorLogger.SaveLog(ex.ToString(), "HRecepcaoEvento", "HRecepcaoEvento");
            }
            return "";
        }

        /// <summary>
        /// Zipped lot submission. It sets only the routing fields and the XML, so NumeroCFe,
        /// DataHoraCfeGerado and ValorNFCE stay null on the envelope.
        /// </summary>
        public static string HNfeAutorizacaoLoteZip12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // This label carries the H prefix, like the other lot methods.
                Envio.method = "HNfeAutorizacaoLoteZip";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                return Convert.ToString(SoapMessageFactory.HNfeAutorizacaoLoteZip(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HNfeAutorizacaoLoteZip12", "HNfeAutorizacaoLoteZip");
            }
            return "";
        }

        /// <summary>
        /// Same envelope shape as HNfeAutorizacaoLoteZip12, differing only in the label and in
        /// calling SoapMessageFactory.HNfeRetAutorizacaoLote.
        /// </summary>
        public static string HNfeRetAutorizacaoLote12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                Envio.method = "HNfeRetAutorizacaoLote";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;

                return Convert.ToString(SoapMessageFactory.HNfeRetAutorizacaoLote(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HNfeRetAutorizacaoLote12", "HNfeRetAutorizacaoLote");
            }
            return "";
        }

        //Homologação
        public static string HNfeInutilizacao2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "",
                        string ValorNFCe = "", string dadosIntegrador = "")
        {
            try
            {

                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // Inutilizacao2 has no H prefix and is shared with the production wrapper. The
                // wrapper name adds Soap12, while the factory method called is HNfeInutilizacao,
                // without the 2.
                Envio.method = "Inutilizacao2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;


                return Convert.ToString(SoapMessageFactory.HNfeInutilizacao(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HNfeInutilizacao2Soap12", "Inutilizacao2");
            }
            return "";
        }

        /// <summary>
        /// Consulta2 wrapper with the same six parameters and envelope fields as the Zip and Ret
        /// wrappers, routed to SoapMessageFactory.HNfeConsulta.
        /// </summary>
        public static string HNfeConsulta2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // This label is unprefixed and shared with the production class, as is every label
                // from here to the end of the class.
                Envio.method = "Consulta2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;


                return Convert.ToString(SoapMessageFactory.HNfeConsulta(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HNfeConsulta2Soap12", "Consulta2");
            }
            return "";
        }

        /// <summary>
        /// Service status wrapper; as in every wrapper, dados is placed in NFCEXmlString.
        /// </summary>
        public static string HNfeStatusServico2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                Envio.method = "StatusServico2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;


                return Convert.ToString(SoapMessageFactory.HNfeStatusServico(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HNfeStatusServico2Soap12", "StatusServico2");
            }
            return "";
        }

        /// <summary>
        /// Cadastro query wrapper routed to SoapMessageFactory.HCadConsultaCadastro. Its failures
        /// are logged under HCadConsultaCadastro2Soap12 and CadConsultaCadastro2.
        /// </summary>
        public static string HCadConsultaCadastro2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
        {
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                Envio.method = "CadConsultaCadastro2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;


                return Convert.ToString(SoapMessageFactory.HCadConsultaCadastro(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "HCadConsultaCadastro2Soap12", "CadConsultaCadastro2");
            }
            // As in every wrapper, the empty string here is the only sign of a caught failure.
            return "";
        }
    }
}
