/// <summary>
/// _TP_CALLBACK_ENVIRON_V1 is a 64-byte native block, and managed code declares only its first
/// private long.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct _TP_CALLBACK_ENVIRON_V1 {
    private long value;
}
