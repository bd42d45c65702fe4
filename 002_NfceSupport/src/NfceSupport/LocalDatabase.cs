using System.Data;

namespace NfceSupport
{
    internal static partial class LocalDatabase
    {
        /// <summary>
        /// Opens the shared connection when it is closed.
        /// </summary>
        internal static void ConnectionCheck()
        {
            if (Connection.State == ConnectionState.Closed)
                Connection.Open();
        }

        internal static void ConnectionClose()
        {
            Connection.Close();
        }
    }
}
