// Stand-in for Office's interop: src/Microsoft/Office/Core holds local copies of Office enums marked
// [TypeIdentifier], which .NET unifies with Office's own types. Mono has no such type equivalence, so
// those copies are built into this assembly, and this attribute (found before the InteropServices one)
// keeps them plain types that the program can use across the assembly boundary.
using System;

namespace Microsoft.Office.Core
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
