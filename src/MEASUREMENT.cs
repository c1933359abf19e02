/// <summary>
/// MEASUREMENT reserves 40 bytes, and only the first eight are declared, as a private long that no
/// member reads.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct MEASUREMENT {
    private long value;
}
