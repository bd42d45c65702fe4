// Stand-in, not the real services: a small HttpListener program that takes the place of the NFC-e
// API (which signs documents and forwards them to the tax authority) and of the MFE driver's
// service. It answers each request with a reply built from what it received.
//   POST /1/Nfce/{operacao} and /1/Nfceh/{operacao}: JSON with the environment and operation read
//   from the path and the envelope fields received.
//   POST /mfe: text "numeroSessao|codigo" read from the posted command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace StandIn
{
    public static class Servidor
    {
        public static void Main(string[] args)
        {
            Iniciar(args[0]);
            Console.WriteLine("Stand-in ouvindo em " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on the prefix (for instance http://127.0.0.1:8085/) and answers in the
        /// background until the listener is closed.
        /// </summary>
        public static HttpListener Iniciar(string prefixo)
        {
            HttpListener ouvinte = new HttpListener();
            ouvinte.Prefixes.Add(prefixo);
            ouvinte.Start();
            Task.Run(async () =>
            {
                while (ouvinte.IsListening)
                    Atender(await ouvinte.GetContextAsync());
            });
            return ouvinte;
        }

        private static void Atender(HttpListenerContext contexto)
        {
            string corpo = new StreamReader(contexto.Request.InputStream).ReadToEnd();
            string[] partes = contexto.Request.Url.AbsolutePath.Trim('/').Split('/');
            string resposta;
            int status = 200;
            try
            {
                Dictionary<string, JsonElement> recebido = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(corpo);
                if (partes.Length == 3 && partes[0] == "1" && (partes[1] == "Nfce" || partes[1] == "Nfceh"))
                    resposta = JsonSerializer.Serialize(new Dictionary<string, object>
                    {
                        ["ambiente"] = partes[1] == "Nfce" ? "producao" : "homologacao",
                        ["operacao"] = partes[2],
                        ["recebido"] = recebido
                    }, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
                else if (partes.Length == 1 && partes[0] == "mfe")
                    resposta = recebido["NumSessao"] + "|" + recebido["Code"];
                else
                {
                    status = 404;
                    resposta = "rota desconhecida";
                }
            }
            catch (Exception erro)
            {
                status = 400;
                resposta = erro.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(resposta);
            contexto.Response.StatusCode = status;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }
    }
}
