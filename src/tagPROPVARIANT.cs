/// <summary>
/// tagPROPVARIANT is a 24-byte native type holding one private long. Its two nested unions are type
/// declarations only, so they add nothing to its size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct tagPROPVARIANT {
    /// <summary>
    /// UnionA uses explicit layout but declares no fields, so its 24 bytes come from Size alone,
    /// and any field added to it would need a FieldOffset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct UnionA {
        /// <summary>
        /// RecordA is a 24-byte sequential type with one private long at its start, and it does not
        /// add to UnionA's size.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass()]
        internal struct RecordA {
            private long value;
        }
    }
    
    /// <summary>
    /// UnionB repeats UnionA's shape: an explicit-layout union of 24 bytes with no fields and one
    /// nested record.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct UnionB {
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass()]
        internal struct RecordB {
            private long value;
        }
    }
    /// <summary>
    /// This field, not the nested types, is the only instance data that tagPROPVARIANT declares.
    /// </summary>
    private long value;
}
