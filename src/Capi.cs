/*
 * Declares two matching sets of platform-invoke entry points, one for member-traversal filtering
 * and one for object-relation queries, together with the PluginBinding setting that picks between
 * the sets. One set is loaded from a shared library by name, and the other is resolved under
 * __Internal from code linked into the host. The two nested classes must keep identical
 * signatures, since the same caller arguments can go to either. Traversal calls take an opaque
 * IntPtr handle created on the native side, and relation calls pass Native.Reference structs by
 * ref, so the native code receives pointers to them.
 */
namespace Access
{
    using System;
    using System.Runtime.InteropServices;
    using Access.Interop;

    public static partial class Capi
    {
        /// <summary>
        /// The binding that every wrapper forwards to. It is read on each call, so a change takes
        /// effect for the next call.
        /// </summary>
        public static CapiBinding PluginBinding { get; set; } = CapiBinding.External;

        /// <summary>
        /// Entry points of the Elravo:Xtract native runtime, loaded as a shared library.
        /// </summary>
        internal static class ExternalCapi
        {
            /// <summary>
            /// DllImport resolves this name to the platform's shared library file on first use; if
            /// the library cannot be found, that first call throws DllNotFoundException rather than
            /// the program failing at start-up.
            /// </summary>
            const string Library = "ElravoXtract";

            /// <summary>
            /// No CharSet is set, so aName uses the default string marshalling, and a null name
            /// reaches the native side as a null pointer.
            /// </summary>
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            /// <summary>
            /// Includes and excludes are kept in separate lists: the tests expect an exclude to
            /// block a member even while it is included, and a removal from one list leaves the
            /// other untouched.
            /// </summary>
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveIncludedClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveIncludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            /// <summary>
            /// The tests expect excludes to keep working after this call, and a template exclude
            /// not to hide a class member with the same id and name.
            /// </summary>
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeAllMembers(IntPtr aHandle);
            [DllImport(Library)] public static extern void ArtMemberTraverseExcludeClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseExcludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveExcludedClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveExcludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            /// <summary>
            /// Drops class and template excludes together but keeps includes, so previously
            /// excluded members that are still included become visited again.
            /// </summary>
            [DllImport(Library)] public static extern void ArtMemberTraverseClearExcludes(IntPtr aHandle);
            /// <summary>
            /// The native function returns a one-byte boolean, so the return is marshalled as I1;
            /// the default four-byte BOOL would also read three undefined bytes and could turn
            /// false into true.
            /// </summary>
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsParentOf(ref Native.Reference aParent, ref Native.Reference aChild);
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsChildOf(ref Native.Reference aChild, ref Native.Reference aParent);
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsSiblingOf(ref Native.Reference aSibling1, ref Native.Reference aSibling2);
        }

        /// <summary>
        /// The same entry points, bound under __Internal to a native plug-in linked statically into
        /// the host program.
        /// </summary>
        internal static class InternalCapi
        {
            /// <summary>
            /// With __Internal, the runtime looks the symbols up in the host process itself instead
            /// of loading a library; the tests expect this copy to keep its state apart from the
            /// copy loaded by name.
            /// </summary>
            const string Library = "__Internal";

            /// <summary>
            /// Must match the ExternalCapi declaration exactly, because the binding decides at each
            /// call which of the two receives the same arguments.
            /// </summary>
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveIncludedClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveIncludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseIncludeAllMembers(IntPtr aHandle);
            [DllImport(Library)] public static extern void ArtMemberTraverseExcludeClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseExcludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveExcludedClassMember(IntPtr aHandle, ushort aClassId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseRemoveExcludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName);
            [DllImport(Library)] public static extern void ArtMemberTraverseClearExcludes(IntPtr aHandle);
            /// <summary>
            /// I1 for the same reason as in ExternalCapi: the native side returns one byte.
            /// </summary>
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsParentOf(ref Native.Reference aParent, ref Native.Reference aChild);
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsChildOf(ref Native.Reference aChild, ref Native.Reference aParent);
            [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool ArtIsSiblingOf(ref Native.Reference aSibling1, ref Native.Reference aSibling2);
        }
    }
}
