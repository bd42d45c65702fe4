using System;
using System.IO;
using IntegradorNFCE;

namespace ExemploPdv
{
    /// <summary>
    /// A point-of-sale program's use of IntegradorNFCE: sends the NFC-e XML file for authorisation
    /// and asks the service status, in production or homologação.
    /// Uso: ExemploPdv producao|homologacao arquivo.xml
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            bool producao = args[0] == "producao";
            string xml = File.ReadAllText(args[1]);
            string status = "<consStatServ versao=\"4.00\"><tpAmb>" + (producao ? "1" : "2") + "</tpAmb><cUF>23</cUF><xServ>STATUS</xServ></consStatServ>";

            Console.WriteLine("Autorização: " + (producao
                ? MetodosNFCEProducao.NfeAutorizacaoLote12(xml, "PDV01-0001", "4.00", "23", "1", DateTime.Now.ToString("yyyyMMddHHmmss"), "10.00", "", "1")
                : MetodosNFCEHomologacao.HNfeAutorizacaoLote12(xml, "PDV01-0001", "4.00", "23", "1", DateTime.Now.ToString("yyyyMMddHHmmss"), "10.00", "", "1")));
            Console.WriteLine("Status do serviço: " + (producao
                ? MetodosNFCEProducao.NfeStatusServico2Soap12(status, "2", "PDV01-0002", "4.00", "23")
                : MetodosNFCEHomologacao.HNfeStatusServico2Soap12(status, "2", "PDV01-0002", "4.00", "23")));
        }
    }
}
