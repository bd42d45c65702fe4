using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace MfeInterop
{
    /// <summary>
    /// Holds the integer table read by GetInt32(). Every numeric constant in the argument types and in
    /// Program resolves through this table.
    /// </summary>
    internal sealed class EmbeddedKeyStore
    {
        internal static readonly byte[] keyBytes;
        internal readonly int reserved;
        /// <summary>
        /// The static constructor runs once per AppDomain before first use. If the resource is
        /// absent, GetManifestResourceStream returns null and that null is passed to
        /// StreamCache.ReadTable.
        /// </summary>
        static EmbeddedKeyStore()
        {
            if (keyBytes == null)
            {
                // The resource name is kept Base64-encoded and decoded as UTF-8 before the lookup.
                string resourceName = "aW50ZWdyYWRvck1GRSU=";
                byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                EmbeddedKeyStore.keyBytes = StreamCache.ReadTable(97L, resourceStream);
            }
        }

        /// <summary>
        /// Reads an integer from the table. The table is not part of this source, so it throws.
        /// </summary>
        internal static int GetInt32(int posicao)
        {
            throw new NotSupportedException("The embedded integer table is not part of this source.");
        }
    }

    /// <summary>
    /// Holds the string table read by GetString(): command codes and format strings.
    /// </summary>
    internal sealed class EmbeddedSecretStore
    {
        internal static readonly byte[] secretBytes;
        static EmbeddedSecretStore()
        {
            if (secretBytes == null)
            {
                // Same loading scheme as EmbeddedKeyStore, with a different resource name.
                string resourceName = "aW50ZWdyYWRvck1GRSQ=";
                byte[] nameBytes = Convert.FromBase64String(resourceName);
                resourceName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                EmbeddedSecretStore.secretBytes = StreamCache.ReadTable(97L, resourceStream);
            }
        }

        /// <summary>
        /// Reads a string from the table. The table is not part of this source, so it throws.
        /// </summary>
        internal static string GetString(int posicao)
        {
            throw new NotSupportedException("The embedded string table is not part of this source.");
        }
    }
}
