/// <summary>
/// HWND__ is a 4-byte native type whose private int covers the whole layout, and no member reads
/// it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct HWND__ {
    private int value;
}
