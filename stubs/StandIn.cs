// Set-up and read-back of the stand-in for the Elravo:Xtract native runtime (stubs/ElravoXtract.c),
// which the real engine gets from loaded content and from running a traversal: one class for each
// copy that the build makes.
namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;
    using Access.Interop;

    /// <summary>
    /// The copy that the External binding loads.
    /// </summary>
    internal static class ExternalStandIn
    {
        const string Library = "ElravoXtract";

        [DllImport(Library)] public static extern IntPtr StandCreateTraversal();
        [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool StandVisits(IntPtr aHandle, [MarshalAs(UnmanagedType.I1)] bool aTemplateMember, ushort aId, string aName);
        [DllImport(Library)] public static extern void StandSetParent(ref Native.Reference aObject, ref Native.Reference aParent);
    }

    /// <summary>
    /// The copy that the Internal binding reaches.
    /// </summary>
    internal static class InternalStandIn
    {
        const string Library = "__Internal";

        [DllImport(Library)] public static extern IntPtr StandCreateTraversal();
        [DllImport(Library)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool StandVisits(IntPtr aHandle, [MarshalAs(UnmanagedType.I1)] bool aTemplateMember, ushort aId, string aName);
        [DllImport(Library)] public static extern void StandSetParent(ref Native.Reference aObject, ref Native.Reference aParent);
    }
}
