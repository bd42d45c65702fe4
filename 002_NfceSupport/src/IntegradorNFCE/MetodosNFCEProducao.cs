/*
 * Exposes each NFCe service call as a static method that fills a fresh EnvelopeRequest from its
 * string arguments and turns it into JSON with RequestHelper.ToJson. It hands that JSON to the
 * unprefixed SoapMessageFactory method of the same service and returns the reply via
 * Convert.ToString. The class keeps no field or static state, so calls are independent and can
 * come in any order. Each wrapper catches any exception, logs it with ErrorLogger.SaveLog under
 * the wrapper name and a service label, and returns an empty string. Its eight methods correspond
 * one to one with MetodosNFCEHomologacao, whose versions call the H-prefixed factory methods
 * instead.
 */
using IntegradorNFCE;
using NfceSupport;
using System;
using System.Data.Common;

namespace IntegradorNFCE
{
    public class MetodosNFCEProducao
    {
        /// <summary>
        /// Authorization lot submission. This is the one wrapper in the class whose numeroSessao
        /// comes last instead of second. Passing arguments positionally as for RecepcaoEvento, for
        /// example (dados, session, id), would put the session number into Identificador and the id
        /// into versaoDados.
        /// </summary>
        public static string NfeAutorizacaoLote12(string dados, string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "", string ValorNFCe = "",
                                                    string dadosIntegrador = "", string numeroSessao = "")
        {
            // ToJson and the factory call both run inside this try, so their errors share one
            // handler.
            try
            {
                EnvelopeRequest Envio = new EnvelopeRequest();

                // Credentials go out as empty strings and are never taken from the caller.
                Envio.CnpjContribuinte = string.Empty;
                Envio.InscricaoEstadualContribuinte = string.Empty;
                Envio.CnpjSoftwarehouse = string.Empty;
                Envio.SoftwarehouseKey = string.Empty;
                Envio.Identificador = Identificador;
                Envio.NumeroSessao = numeroSessao;
                Envio.versaoDados = versaoDados;
                Envio.cUF = cUF;
                Envio.component = "";
                // Unprefixed label; the matching wrapper in MetodosNFCEHomologacao sends
                // HNfeAutorizacaoLote.
                Envio.method = "NfeAutorizacaoLote";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                // Only this wrapper, RecepcaoEvento and NfeInutilizacao2Soap12 copy these fields.
                // NumeroNFCe lands in NumeroCFe and DataHoraNFCeGerado in DataHoraCfeGerado.
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;
                // Every property assignment must come before this call, because the envelope is
                // serialized here and not read again.
                return Convert.ToString(SoapMessageFactory.NfeAutorizacaoLote(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                // The exception is logged, not rethrown; the wrapper name and service label let
                // the log tell which call failed.
                ErrorLogger.SaveLog(ex.ToString(), "NfeAutorizacaoLote12", "NfeAutorizacaoLote");
            }
            // Reached only through the catch, so an empty string is the failure signal.
            return "";
        }

        /// <summary>
        /// Event reception wrapper. It shares its parameter list with NfeInutilizacao2Soap12, with
        /// numeroSessao second.
        /// </summary>
        public static string RecepcaoEvento(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "",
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
                // The homologation wrapper sends this same label, so the label alone does not
                // separate the two; the factory method called does.
                Envio.method = "RecepcaoEvento";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;

                return Convert.ToString(SoapMessageFactory.RecepcaoEvento(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                // The wrapper and the label are logged under the same name.
                ErrorLogger.SaveLog(ex.ToString(), "RecepcaoEvento", "RecepcaoEvento");
            }
            return "";
        }

        /// <summary>
        /// Zipped lot wrapper with the shorter six-parameter list. The three document fields are
        /// not set and keep their null default.
        /// </summary>
        public static string NfeAutorizacaoLoteZip12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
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
                Envio.method = "NfeAutorizacaoLoteZip";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                return Convert.ToString(SoapMessageFactory.NfeAutorizacaoLoteZip(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "NfeAutorizacaoLoteZip12", "NfeAutorizacaoLoteZip");
            }
            return "";
        }

        /// <summary>
        /// Identical to NfeAutorizacaoLoteZip12 apart from the label and the factory method,
        /// SoapMessageFactory.NfeRetAutorizacaoLote.
        /// </summary>
        public static string NfeRetAutorizacaoLote12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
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
                Envio.method = "NfeRetAutorizacaoLote";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;

                return Convert.ToString(SoapMessageFactory.NfeRetAutorizacaoLote(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "NfeRetAutorizacaoLote12", "NfeRetAutorizacaoLote");
            }
            return "";
        }

        //Produção
        public static string NfeInutilizacao2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string NumeroNFCe = "", string DataHoraNFCeGerado = "",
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
                // The label, the wrapper name and the factory method use three different forms of
                // the service name; the log call below repeats the first two.
                Envio.method = "Inutilizacao2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;
                Envio.NumeroCFe = NumeroNFCe;
                Envio.DataHoraCfeGerado = DataHoraNFCeGerado;
                Envio.ValorNFCE = ValorNFCe;


                return Convert.ToString(SoapMessageFactory.NfeInutilizacao(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "NfeInutilizacao2Soap12", "Inutilizacao2");
            }
            return "";
        }

        /// <summary>
        /// Consulta2 wrapper with six parameters, routed to SoapMessageFactory.NfeConsulta.
        /// </summary>
        public static string NfeConsulta2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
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
                Envio.method = "Consulta2";
                Envio.parameters = "";
                Envio.NFCEXmlString = dados;


                return Convert.ToString(SoapMessageFactory.NfeConsulta(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "NfeConsulta2Soap12", "Consulta2");
            }
            return "";
        }

        /// <summary>
        /// Status wrapper. Its envelope carries only dados plus the routing fields numeroSessao,
        /// Identificador, versaoDados and cUF.
        /// </summary>
        public static string NfeStatusServico2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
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


                return Convert.ToString(SoapMessageFactory.NfeStatusServico(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "NfeStatusServico2Soap12", "StatusServico2");
            }
            return "";
        }

        /// <summary>
        /// Cadastro query routed to SoapMessageFactory.CadConsultaCadastro. Errors are logged as
        /// CadConsultaCadastro2Soap12 with the label CadConsultaCadastro2.
        /// </summary>
        public static string CadConsultaCadastro2Soap12(string dados, string numeroSessao = "", string Identificador = "", string versaoDados = "", string cUF = "", string dadosIntegrador = "")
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


                return Convert.ToString(SoapMessageFactory.CadConsultaCadastro(RequestHelper.ToJson(Envio)));
            }
            catch (Exception ex)
            {

                ErrorLogger.SaveLog(ex.ToString(), "CadConsultaCadastro2Soap12", "CadConsultaCadastro2");
            }
            // Returns an empty string on any caught exception, as in the other wrappers.
            return "";
        }
    }
}
