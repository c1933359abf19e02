/// <summary>
/// tagTEXTMETRICW is four bytes larger, at 60, and it too declares only one private int.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct tagTEXTMETRICW {
    private int value;
}
