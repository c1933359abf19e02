/// <summary>
/// OpaqueNative is exactly eight bytes, filled by its one private long, with no other members.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct OpaqueNative {
    private long value;
}
