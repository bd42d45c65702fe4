using System;
using System.IO;

namespace NfceSupport
{
    /// <summary>
    /// Appends each error as one dated line to NFCE.log beside the assembly. It does not use the
    /// database, so it can report on it.
    /// </summary>
    internal static class ErrorLogger
    {
        internal static void SaveLog(string erro, string metodo, string mensagem)
        {
            File.AppendAllText(RequestHelper.GetFullPath("NFCE.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} {3}{4}", DateTime.Now, metodo, mensagem, erro, Environment.NewLine));
        }

        internal static void Erro(string erro, string origem, string codigo)
        {
            SaveLog(erro, origem, codigo);
        }
    }
}
