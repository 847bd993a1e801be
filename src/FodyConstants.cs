using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

[ExcludeFromCodeCoverage]
[GeneratedCode("Costura", "6.0.0.0")]
class FodyConstants
{
    internal const string FodyVersion = "6.9.3.0";
    internal const string Costura = "6.0.0";
}
