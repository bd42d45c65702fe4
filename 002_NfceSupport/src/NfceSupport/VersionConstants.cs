/*
 * Fixed assembly and product version strings, kept as compile-time constants.
 */
namespace NfceSupport
{
  internal class VersionConstants
  {
    internal const string AssemblyVersion = "1.0.0.0";
    internal const string ProductVersion = "1.6.2.0";
  }
}
