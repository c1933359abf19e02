/// <summary>
/// IMAGE reserves 832 bytes of native layout, of which managed code declares only a leading private
/// long.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 832)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct IMAGE {
    private long value;
}
