/// <summary>
/// This 19272-byte Size must equal the byte count allocated in the ManJPEG constructor.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 19272)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.CompilerServices.UnsafeValueType()]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct UnmanJPEG {
    private long value;
}
