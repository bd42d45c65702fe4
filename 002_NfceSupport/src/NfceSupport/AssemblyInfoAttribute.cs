/*
 * Defines a repeatable assembly-level attribute whose string argument is discarded by the
 * constructor.
 */
using System;
using System.Reflection;

namespace NfceSupport
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str) { }
    }
}
