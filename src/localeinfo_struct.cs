/// <summary>
/// localeinfo_struct is 16 bytes: one private long at offset zero, then eight bytes with no
/// declared field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct localeinfo_struct {
    private long value;
}
