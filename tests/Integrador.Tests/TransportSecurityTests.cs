/*
 * Sends a SessionCodeCommand through TransportSecurity.SendCommand to a local listener at MFE_URL
 * and checks the reply.
 */
using System;
using System.Net;
using MfeInterop;
using Xunit;

namespace Integrador.Tests
{
    public class TransportSecurityTests
    {
        [Fact]
        public void ComandoVaiAoMfeEVoltaComSessaoECodigo()
        {
            string endereco = MetodosNFCETests.EnderecoLivre();
            using (HttpListener standIn = StandIn.Servidor.Iniciar(endereco))
            {
                Environment.SetEnvironmentVariable("MFE_URL", endereco + "mfe");
                SessionCodeCommand<string, int, string> comando = new SessionCodeCommand<string, int, string>("CMD-NEUTRO", 123456, "12345678");

                // The listener answers with NumSessao and Code joined by a bar, so 123456 and
                // "CMD-NEUTRO" give "123456|CMD-NEUTRO".
                Assert.Equal("123456|CMD-NEUTRO", ResponseFormatter.Format(TransportSecurity.SendCommand(comando, 5000)));
            }
        }
    }
}
