using System;

namespace NfceSupport
{
    /// <summary>
    /// Reader of the part's hidden table. The table is not part of this source, so every lookup
    /// throws.
    /// </summary>
    internal static class EmbeddedResource
    {
        internal static int GetInt32(int posicao)
        {
            throw new NotSupportedException("The embedded table is not part of this source.");
        }
    }
}
