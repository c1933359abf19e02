/// <summary>
/// _TP_CALLBACK_ENVIRON_V3 is eight bytes larger, at 72, with the same lone private long at its
/// start.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct _TP_CALLBACK_ENVIRON_V3 {
    private long value;
}
