/// <summary>
/// CHashList reserves 24 bytes of native layout, and managed code sees nothing of it but its size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct CHashList {
    private long value;
}
