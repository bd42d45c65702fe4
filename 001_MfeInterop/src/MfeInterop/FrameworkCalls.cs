using System;
using System.IO;

namespace MfeInterop
{
    internal static class ArrayFactory
    {
        internal static object[] ow(int tamanho) => new object[tamanho];
    }

    internal static class TextFormatter
    {
        internal static string qd(IFormatProvider provider, string format, object[] values) => string.Format(provider, format, values);
    }

    internal static class StringHelper
    {
        /// <summary>
        /// True when the two strings differ.
        /// </summary>
        internal static bool ot(string a, string b) => a != b;
    }

    internal static class TextSlicer
    {
        internal static string rh(string texto, int inicio, int tamanho) => texto.Substring(inicio, tamanho);
    }

    internal static class TextJoiner
    {
        internal static string qb(string a, string b) => a + b;
    }

    internal static class CertificateValidatorFactory
    {
        internal static TransportSecurity.CertificateValidator ur() => new TransportSecurity.CertificateValidator();
    }

    internal static class LockFactory
    {
        internal static object qq() => new object();
    }

    internal static class StreamFactory
    {
        internal static MemoryStream oh(int capacidade) => new MemoryStream(capacidade);
    }

    internal static class EmptyStreamSource
    {
        internal static readonly MemoryStream sa = new MemoryStream();
    }
}
