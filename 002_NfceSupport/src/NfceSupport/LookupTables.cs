/*
 * Static lookup maps are created once by the static constructor before the class is first used.
 * The document-state map translates document states into shorter status labels. The other two maps
 * start empty.
 */
using System.Collections.Generic;

namespace NfceSupport
{
  internal static class LookupTables
  {
    private static readonly object bloqueio;

    private static readonly Dictionary<string, bool> ESTADOS_PAINEL;

    private static readonly Dictionary<string, string> ESTADOS_DOCUMENTO;

    private static readonly Dictionary<string, string> ESTADOS_REQUISICAO;

    private static int encontrarMapeadorRetentativas;

    static LookupTables()
    {
      LookupTables.bloqueio = new object();
      LookupTables.ESTADOS_PAINEL = new Dictionary<string, bool>();
      LookupTables.ESTADOS_DOCUMENTO = new Dictionary<string, string>();
      LookupTables.ESTADOS_REQUISICAO = new Dictionary<string, string>();
      LookupTables.encontrarMapeadorRetentativas = 188;
      // Two processing states become short labels, for example PROCESSING_AUTHORIZATION maps to
      // PROCESSING, while QUEUED maps to itself.
      LookupTables.ESTADOS_DOCUMENTO.Add("QUEUED", "QUEUED");
      LookupTables.ESTADOS_DOCUMENTO.Add("PROCESSING_AUTHORIZATION", "PROCESSING");
      LookupTables.ESTADOS_DOCUMENTO.Add("PROCESSING_CANCELLATION", "CANCELLING");
    }
  }
}
