/*
 * Keeps one empty MemoryStream, created once, in a static readonly field.
 */
using System.IO;

namespace MfeInterop
{
    internal static class EmptyStreamSource
    {
        internal static readonly MemoryStream Instance = new MemoryStream();
    }
}
