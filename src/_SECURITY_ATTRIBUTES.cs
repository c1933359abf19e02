/// <summary>
/// _SECURITY_ATTRIBUTES is a 24-byte native type with a single private long at offset zero.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct _SECURITY_ATTRIBUTES {
    private long value;
}
