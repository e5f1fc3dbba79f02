#nullable disable

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Auto-generated code, but as it make use of file-scoped namespaces, we need to change it, at least, for now (https://github.com/dotnet/roslyn/issues/49342)
    /// </summary>
    sealed class EmbeddedAttribute : global::System.Attribute
    {
        public EmbeddedAttribute() { }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Auto-generated code, but as it make use of file-scoped namespaces, we need to change it, at least, for now (https://github.com/dotnet/roslyn/issues/49342)
    /// </summary>
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Parameter |
        global::System.AttributeTargets.ReturnValue |
        global::System.AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    sealed class NullableAttribute : global::System.Attribute
    {
        public readonly byte[] NullableFlags;
        public NullableAttribute(byte b) => NullableFlags = new byte[] { b };
        public NullableAttribute(byte[] b) => NullableFlags = b;
    }

    /// <summary>
    /// Auto-generated code, but as it make use of file-scoped namespaces, we need to change it, at least, for now (https://github.com/dotnet/roslyn/issues/49342)
    /// </summary>
    [global::System.AttributeUsage(
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Struct |
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false)]
    sealed class NullableContextAttribute : global::System.Attribute
    {
        public readonly byte Flag;
        public NullableContextAttribute(byte b) => Flag = b;
    }
}
