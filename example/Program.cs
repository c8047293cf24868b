/*
 * Walks through the Capi wrappers against the native copies reached by ExternalStandIn and
 * InternalStandIn and prints each answer. It first builds a member filter on one traversal handle
 * and prints which members that filter lets through. It then records a small parent tree and
 * prints the relation answers. Last, it switches PluginBinding to Internal to show that the second
 * copy keeps its own relations. Order matters: a link must be recorded in the copy that the
 * current binding reaches before a Capi query can see it.
 */
namespace Access.Example
{
    using System;
    using Access.Interop;
    using Stubs;

    /// <summary>
    /// Runs the Capi calls on the stand-in for the native runtime and prints its answers.
    /// </summary>
    static class Program
    {
        static Native.Reference Ref(uint aObjectId)
        {
            // Native.Reference holds the type as a byte, so the enum is cast; the tests treat the
            // type as part of the identity, so a Prototype and an Instance with the same id are
            // different objects.
            return new Native.Reference { ObjectId = aObjectId, Type = (byte)ReferenceType.Prototype };
        }

        /// <summary>
        /// Reads the filter back through ExternalStandIn rather than through Capi, so it always
        /// asks the copy that the External binding reaches, whatever PluginBinding is set to.
        /// </summary>
        static void PrintVisited(IntPtr aHandle, bool aTemplateMember, ushort aId, string aName)
        {
            Console.WriteLine("{0} member {1}.{2} visited: {3}", aTemplateMember ? "template" : "class", aId, aName,
                ExternalStandIn.StandVisits(aHandle, aTemplateMember, aId, aName));
        }

        static void Main()
        {
            Console.WriteLine("Binding: " + Capi.PluginBinding);
            // The handle is made in the External copy, which the Capi calls below reach because
            // PluginBinding starts as External.
            IntPtr handle = ExternalStandIn.StandCreateTraversal();
            Capi.ArtMemberTraverseIncludeClassMember(handle, 1, "Name");
            Capi.ArtMemberTraverseIncludeClassMember(handle, 1, "Color");
            Capi.ArtMemberTraverseIncludeTemplateMember(handle, 2, "Size");
            // Color is now both included and excluded, so its printed answer shows which list
            // wins; the tests expect the exclude to win.
            Capi.ArtMemberTraverseExcludeClassMember(handle, 1, "Color");
            PrintVisited(handle, false, 1, "Name");
            PrintVisited(handle, false, 1, "Color");
            PrintVisited(handle, true, 2, "Size");
            // Id 1 Name was included only as a class member, so asking for it as a template member
            // checks that the two kinds are filtered apart.
            PrintVisited(handle, true, 1, "Name");

            Native.Reference root = Ref(1), left = Ref(2), right = Ref(3);
            ExternalStandIn.StandSetParent(ref left, ref root);
            ExternalStandIn.StandSetParent(ref right, ref root);
            Console.WriteLine("1 is parent of 2: " + Capi.ArtIsParentOf(ref root, ref left));
            Console.WriteLine("2 is child of 1: " + Capi.ArtIsChildOf(ref left, ref root));
            Console.WriteLine("1 is child of 2: " + Capi.ArtIsChildOf(ref root, ref left));
            Console.WriteLine("2 is sibling of 3: " + Capi.ArtIsSiblingOf(ref left, ref right));

            // From here Capi calls reach the __Internal copy, which holds no links yet; the links
            // recorded above exist only in the External copy.
            Capi.PluginBinding = Capi.CapiBinding.Internal;
            Console.WriteLine("Binding: " + Capi.PluginBinding);
            Console.WriteLine("1 is parent of 2 (nothing recorded in this copy): " + Capi.ArtIsParentOf(ref root, ref left));
            InternalStandIn.StandSetParent(ref left, ref root);
            Console.WriteLine("1 is parent of 2 (recorded in this copy): " + Capi.ArtIsParentOf(ref root, ref left));
        }
    }
}
