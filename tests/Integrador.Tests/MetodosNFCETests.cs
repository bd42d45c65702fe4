/*
 * Calls each public NFC-e operation in both environments against a local listener from
 * StandIn.Servidor and checks the JSON it echoes. The constructor picks a free loopback port,
 * starts the listener there and points NFCE_API_URL at it; Dispose closes it. Conferir reads which
 * path segment was hit (Nfce or Nfceh, reported as producao or homologacao), the operation name
 * and the envelope fields, so a call routed to the wrong environment or filled from the wrong
 * argument fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using IntegradorNFCE;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Each operation goes through the public methods of both environments to the stand-in, whose
    /// reply names the environment and operation it was reached at and the envelope it received.
    /// </summary>
    public class MetodosNFCETests : IDisposable
    {
        /// <summary>
        /// Sent as the XML of every call and expected back unchanged as NFCEXmlString.
        /// </summary>
        private const string Xml = "<NFe><infNFe Id=\"NFe23\"/></NFe>";
        private readonly HttpListener standIn;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own port and listener;
        /// the variable is process-wide and is set again here before every test.
        /// </summary>
        public MetodosNFCETests()
        {
            string endereco = EnderecoLivre();
            standIn = StandIn.Servidor.Iniciar(endereco);
            Environment.SetEnvironmentVariable("NFCE_API_URL", endereco);
        }

        public void Dispose()
        {
            standIn.Close();
        }

        internal static string EnderecoLivre()
        {
            TcpListener porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            string endereco = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/";
            porta.Stop();
            return endereco;
        }

        private static void Conferir(string resposta, string ambiente, string operacao, bool comVenda)
        {
            JObject json = JObject.Parse(resposta);
            JToken recebido = json["recebido"];
            Assert.Equal(ambiente, (string)json["ambiente"]);
            Assert.Equal(operacao, (string)json["operacao"]);
            // Each expected value is the literal passed in the calls below, so a swapped argument
            // shows up as a mismatch here.
            Assert.Equal("77", (string)recebido["NumeroSessao"]);
            Assert.Equal("ID-1", (string)recebido["Identificador"]);
            Assert.Equal("4.00", (string)recebido["versaoDados"]);
            Assert.Equal("23", (string)recebido["cUF"]);
            Assert.Equal(Xml, (string)recebido["NFCEXmlString"]);
            // For calls without sale data the key is absent or null; casting the missing JToken to
            // string gives null, which matches.
            Assert.Equal(comVenda ? "101" : null, (string)recebido["NumeroCFe"]);
            Assert.Equal(comVenda ? "20261214100000" : null, (string)recebido["DataHoraCfeGerado"]);
            Assert.Equal(comVenda ? "15.90" : null, (string)recebido["ValorNFCE"]);
        }

        [Fact]
        public void AutorizacaoLote()
        {
            // Here the session number "77" is the last argument and the identifier the second,
            // unlike the other operations, which take the session second.
            Conferir(MetodosNFCEProducao.NfeAutorizacaoLote12(Xml, "ID-1", "4.00", "23", "101", "20261214100000", "15.90", "", "77"), "producao", "NfeAutorizacaoLote", true);
            Conferir(MetodosNFCEHomologacao.HNfeAutorizacaoLote12(Xml, "ID-1", "4.00", "23", "101", "20261214100000", "15.90", "", "77"), "homologacao", "NfeAutorizacaoLote", true);
        }

        [Fact]
        public void RecepcaoEvento()
        {
            Conferir(MetodosNFCEProducao.RecepcaoEvento(Xml, "77", "ID-1", "4.00", "23", "101", "20261214100000", "15.90"), "producao", "RecepcaoEvento", true);
            Conferir(MetodosNFCEHomologacao.HRecepcaoEvento(Xml, "77", "ID-1", "4.00", "23", "101", "20261214100000", "15.90"), "homologacao", "RecepcaoEvento", true);
        }

        [Fact]
        public void AutorizacaoLoteZip()
        {
            // Five-argument operations send no sale fields, hence comVenda false.
            Conferir(MetodosNFCEProducao.NfeAutorizacaoLoteZip12(Xml, "77", "ID-1", "4.00", "23"), "producao", "NfeAutorizacaoLoteZip", false);
            Conferir(MetodosNFCEHomologacao.HNfeAutorizacaoLoteZip12(Xml, "77", "ID-1", "4.00", "23"), "homologacao", "NfeAutorizacaoLoteZip", false);
        }

        [Fact]
        public void RetAutorizacaoLote()
        {
            Conferir(MetodosNFCEProducao.NfeRetAutorizacaoLote12(Xml, "77", "ID-1", "4.00", "23"), "producao", "NfeRetAutorizacaoLote", false);
            Conferir(MetodosNFCEHomologacao.HNfeRetAutorizacaoLote12(Xml, "77", "ID-1", "4.00", "23"), "homologacao", "NfeRetAutorizacaoLote", false);
        }

        [Fact]
        public void Inutilizacao()
        {
            Conferir(MetodosNFCEProducao.NfeInutilizacao2Soap12(Xml, "77", "ID-1", "4.00", "23", "101", "20261214100000", "15.90"), "producao", "NfeInutilizacao", true);
            Conferir(MetodosNFCEHomologacao.HNfeInutilizacao2Soap12(Xml, "77", "ID-1", "4.00", "23", "101", "20261214100000", "15.90"), "homologacao", "NfeInutilizacao", true);
        }

        [Fact]
        public void Consulta()
        {
            Conferir(MetodosNFCEProducao.NfeConsulta2Soap12(Xml, "77", "ID-1", "4.00", "23"), "producao", "NfeConsulta", false);
            Conferir(MetodosNFCEHomologacao.HNfeConsulta2Soap12(Xml, "77", "ID-1", "4.00", "23"), "homologacao", "NfeConsulta", false);
        }

        [Fact]
        public void StatusServico()
        {
            Conferir(MetodosNFCEProducao.NfeStatusServico2Soap12(Xml, "77", "ID-1", "4.00", "23"), "producao", "NfeStatusServico", false);
            Conferir(MetodosNFCEHomologacao.HNfeStatusServico2Soap12(Xml, "77", "ID-1", "4.00", "23"), "homologacao", "NfeStatusServico", false);
        }

        [Fact]
        public void ConsultaCadastro()
        {
            Conferir(MetodosNFCEProducao.CadConsultaCadastro2Soap12(Xml, "77", "ID-1", "4.00", "23"), "producao", "CadConsultaCadastro", false);
            Conferir(MetodosNFCEHomologacao.HCadConsultaCadastro2Soap12(Xml, "77", "ID-1", "4.00", "23"), "homologacao", "CadConsultaCadastro", false);
        }

        [Fact]
        public void SemApiOuvindoDevolveTextoVazio()
        {
            Environment.SetEnvironmentVariable("NFCE_API_URL", EnderecoLivre());
            // EnderecoLivre returns a port nothing listens on, so the request finds no server; the
            // two-argument overload then yields an empty string rather than throwing.
            Assert.Equal("", MetodosNFCEProducao.NfeStatusServico2Soap12(Xml, "77"));
        }
    }
}
