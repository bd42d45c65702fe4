using System;
using System.IO;

namespace MfeInterop
{
    /// <summary>
    /// Process-wide stream state used to read the embedded tables. Access is meant to go through
    /// syncRoot.
    /// </summary>
    internal sealed class StreamCache
    {
        private static readonly object syncRoot;
        private static readonly int upperBound;
        private static readonly int lowerBound;
        private static readonly MemoryStream primaryStream;
        private static readonly MemoryStream secondaryStream;
        private static readonly byte marker;
        /// <summary>
        /// The streams are first set from EmptyStreamSource and then replaced by new empty
        /// streams. The bounds span the full int range.
        /// </summary>
        static StreamCache()
        {
            primaryStream = EmptyStreamSource.Instance;
            secondaryStream = EmptyStreamSource.Instance;
            upperBound = int.MaxValue;
            lowerBound = int.MinValue;
            primaryStream = new MemoryStream(0);
            secondaryStream = new MemoryStream(0);
            syncRoot = new object();
        }

        /// <summary>
        /// Reads an embedded table from the resource stream. The tables are not part of this
        /// source, so it throws.
        /// </summary>
        internal static byte[] ReadTable(long chave, Stream recurso)
        {
            throw new NotSupportedException("The embedded tables are not part of this source.");
        }
    }
}
