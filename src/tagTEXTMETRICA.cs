/// <summary>
/// tagTEXTMETRICA reserves 56 bytes of native layout around a lone private int at offset zero.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct tagTEXTMETRICA {
    private int value;
}
