/// <summary>
/// tagVARIANT is a 24-byte native type whose only instance data is the private long declared last.
/// Its three nested unions each nest a record and an inner union inside them, but they are type
/// declarations only and add nothing to its size.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
internal struct tagVARIANT {
    /// <summary>
    /// UnionA has explicit layout and no fields, so Size alone sets its 24 bytes, and any field
    /// added here must carry a FieldOffset.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct UnionA {
        /// <summary>
        /// RecordA fills the same 24 bytes in sequence, declaring one private long at offset zero
        /// followed by sixteen bytes with no field.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass()]
        internal struct RecordA {
            /// <summary>
            /// InnerUnionA, explicit and 16 bytes, is declared inside RecordA but is not one of its
            /// fields, so RecordA's size does not include it.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [Microsoft.VisualC.DebugInfoInPDB()]
            [Microsoft.VisualC.MiscellaneousBits(66)]
            [System.Runtime.CompilerServices.NativeCppClass()]
            internal struct InnerUnionA {
                /// <summary>
                /// InnerRecordA is the innermost 16-byte level: a private long followed by eight
                /// bytes with no managed field.
                /// </summary>
                [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [Microsoft.VisualC.DebugInfoInPDB()]
                [Microsoft.VisualC.MiscellaneousBits(65)]
                [System.Runtime.CompilerServices.NativeCppClass()]
                internal struct InnerRecordA {
                    private long value;
                }
            }
            /// <summary>
            /// This is RecordA's own private long: it is declared after the nested types but still
            /// sits first in RecordA's sequential layout.
            /// </summary>
            private long value;
        }
    }
    
    /// <summary>
    /// UnionB repeats the nesting of UnionA, from union to record to inner union to inner record,
    /// with the same sizes at each level.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct UnionB {
        /// <summary>
        /// RecordB is 24 bytes, laid out in sequence, with its one private long at the start.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass()]
        internal struct RecordB {
            /// <summary>
            /// InnerUnionB, like InnerUnionA, is an explicit 16-byte type with no fields of its
            /// own.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [Microsoft.VisualC.DebugInfoInPDB()]
            [Microsoft.VisualC.MiscellaneousBits(66)]
            [System.Runtime.CompilerServices.NativeCppClass()]
            internal struct InnerUnionB {
                /// <summary>
                /// InnerRecordB holds one private long within its 16 bytes.
                /// </summary>
                [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [Microsoft.VisualC.DebugInfoInPDB()]
                [Microsoft.VisualC.MiscellaneousBits(65)]
                [System.Runtime.CompilerServices.NativeCppClass()]
                internal struct InnerRecordB {
                    private long value;
                }
            }
            private long value;
        }
    }
    
    /// <summary>
    /// UnionC is the third of these unions, and each is a separate type, so changing one layout
    /// alters neither the others nor tagVARIANT.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    internal struct UnionC {
        /// <summary>
        /// RecordC sits inside UnionC with the same 24-byte sequential shape and a single private
        /// long.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass()]
        internal struct RecordC {
            /// <summary>
            /// InnerUnionC matches the other inner unions: explicit layout, Size 16, and only a
            /// nested record type inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [Microsoft.VisualC.DebugInfoInPDB()]
            [Microsoft.VisualC.MiscellaneousBits(66)]
            [System.Runtime.CompilerServices.NativeCppClass()]
            internal struct InnerUnionC {
                /// <summary>
                /// InnerRecordC's private long covers half of its 16 declared bytes.
                /// </summary>
                [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [Microsoft.VisualC.DebugInfoInPDB()]
                [Microsoft.VisualC.MiscellaneousBits(65)]
                [System.Runtime.CompilerServices.NativeCppClass()]
                internal struct InnerRecordC {
                    private long value;
                }
            }
            private long value;
        }
    }
    /// <summary>
    /// Only this long, at offset zero, belongs to a tagVARIANT value, and Size adds sixteen more
    /// bytes after it.
    /// </summary>
    private long value;
}
