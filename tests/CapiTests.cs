/*
 * Checks the Capi wrappers by calling them the way a caller would, then reading the native state
 * back through ExternalStandIn and InternalStandIn, which bind to the same two copies as the two
 * bindings. MemberTraversalFilter walks the include and exclude rules on one handle. Relations
 * checks the parent, child and sibling answers over a small recorded tree. BindingSelection checks
 * that each binding value reaches exactly one copy. The first two tests rely on PluginBinding
 * being External, which BindingSelection restores in its finally block.
 */
namespace Access.Tests
{
    using System;
    using Access.Interop;
    using Stubs;
    using Xunit;

    /// <summary>
    /// The Capi jobs, called as a caller does and read back from the stand-in's copies. The tests
    /// share one class so that none runs beside the one that changes the static PluginBinding.
    /// </summary>
    public class CapiTests
    {
        /// <summary>
        /// Type defaults to Prototype, so only the Instance case has to pass a type.
        /// </summary>
        static Native.Reference Ref(uint aObjectId, ReferenceType aType = ReferenceType.Prototype)
        {
            return new Native.Reference { ObjectId = aObjectId, Type = (byte)aType };
        }

        [Fact]
        public void MemberTraversalFilter()
        {
            IntPtr handle = ExternalStandIn.StandCreateTraversal();
            Func<bool, ushort, string, bool> visits = (aTemplateMember, aId, aName) => ExternalStandIn.StandVisits(handle, aTemplateMember, aId, aName);

            Capi.ArtMemberTraverseIncludeClassMember(handle, 1, "Name");
            Capi.ArtMemberTraverseIncludeTemplateMember(handle, 1, "Size");
            Assert.True(visits(false, 1, "Name"));
            Assert.True(visits(true, 1, "Size"));
            // Name was included only as a class member, so the same id and name as a template
            // member is not visited.
            Assert.False(visits(true, 1, "Name"));
            // Includes are keyed by id as well as name, and class 2 has no Name include.
            Assert.False(visits(false, 2, "Name"));

            Capi.ArtMemberTraverseExcludeClassMember(handle, 1, "Name");
            Assert.False(visits(false, 1, "Name"));
            // Nothing was included or excluded as template 1 Name, so these two removals must
            // change nothing and the class member stays excluded.
            Capi.ArtMemberTraverseRemoveIncludedTemplateMember(handle, 1, "Name");
            Capi.ArtMemberTraverseRemoveExcludedTemplateMember(handle, 1, "Name");
            Assert.False(visits(false, 1, "Name"));
            Capi.ArtMemberTraverseRemoveExcludedClassMember(handle, 1, "Name");
            // Removing the class exclude alone restores the visit, because the include from the
            // start is still in place.
            Assert.True(visits(false, 1, "Name"));

            Capi.ArtMemberTraverseExcludeTemplateMember(handle, 1, "Size");
            Assert.False(visits(true, 1, "Size"));
            Capi.ArtMemberTraverseRemoveExcludedTemplateMember(handle, 1, "Size");
            Assert.True(visits(true, 1, "Size"));

            Capi.ArtMemberTraverseExcludeClassMember(handle, 1, "Name");
            Capi.ArtMemberTraverseExcludeTemplateMember(handle, 1, "Size");
            Capi.ArtMemberTraverseClearExcludes(handle);
            Assert.True(visits(false, 1, "Name"));
            Assert.True(visits(true, 1, "Size"));

            // With neither list naming them, members are not visited, so the filter starts with
            // nothing visited until something is included.
            Capi.ArtMemberTraverseRemoveIncludedClassMember(handle, 1, "Name");
            Capi.ArtMemberTraverseRemoveIncludedTemplateMember(handle, 1, "Size");
            Assert.False(visits(false, 1, "Name"));
            Assert.False(visits(true, 1, "Size"));

            // After IncludeAllMembers, class 7 Other is visited although it was never included,
            // while the template exclude still hides template 7 Other.
            Capi.ArtMemberTraverseIncludeAllMembers(handle);
            Capi.ArtMemberTraverseExcludeTemplateMember(handle, 7, "Other");
            Assert.True(visits(false, 7, "Other"));
            Assert.False(visits(true, 7, "Other"));
        }

        [Fact]
        public void Relations()
        {
            Native.Reference root = Ref(100), first = Ref(101), second = Ref(102), grandchild = Ref(103);
            Native.Reference rootInstance = Ref(100, ReferenceType.Instance), unknown = Ref(199), otherUnknown = Ref(198);
            // Recorded tree: 100 is the parent of 101 and 102, and 101 is the parent of 103.
            ExternalStandIn.StandSetParent(ref first, ref root);
            ExternalStandIn.StandSetParent(ref second, ref root);
            ExternalStandIn.StandSetParent(ref grandchild, ref first);

            Assert.True(Capi.ArtIsParentOf(ref root, ref first));
            Assert.False(Capi.ArtIsParentOf(ref first, ref root));
            // Only direct parents count: 100 is the grandparent of 103, not its parent.
            Assert.False(Capi.ArtIsParentOf(ref root, ref grandchild));
            // rootInstance shares id 100 with root but has type Instance, so it is not the
            // recorded parent.
            Assert.False(Capi.ArtIsParentOf(ref rootInstance, ref first));

            Assert.True(Capi.ArtIsChildOf(ref first, ref root));
            Assert.False(Capi.ArtIsChildOf(ref root, ref first));

            Assert.True(Capi.ArtIsSiblingOf(ref first, ref second));
            // A reference is not its own sibling.
            Assert.False(Capi.ArtIsSiblingOf(ref first, ref first));
            // Siblings need the same parent, and the parent of 103 is 101, not 100.
            Assert.False(Capi.ArtIsSiblingOf(ref first, ref grandchild));

            Assert.False(Capi.ArtIsParentOf(ref root, ref unknown));
            Assert.False(Capi.ArtIsChildOf(ref unknown, ref root));
            // Neither 199 nor 198 has a recorded parent, and the test expects two missing parents
            // not to count as a shared one.
            Assert.False(Capi.ArtIsSiblingOf(ref unknown, ref otherUnknown));
        }

        [Fact]
        public void BindingSelection()
        {
            // One handle that names a traversal in both copies, so that a call reaching the wrong copy shows.
            long external = (long)ExternalStandIn.StandCreateTraversal(), inner = (long)InternalStandIn.StandCreateTraversal();
            // Each copy hands out its own handle values, so the loop keeps drawing from whichever
            // copy is behind until both give the same number; it ends only if each copy's handles
            // grow with each call.
            while (external != inner)
            {
                if (external < inner) external = (long)ExternalStandIn.StandCreateTraversal();
                else inner = (long)InternalStandIn.StandCreateTraversal();
            }
            IntPtr handle = (IntPtr)external;
            Native.Reference parent = Ref(300), externalChild = Ref(301), internalChild = Ref(302);
            ExternalStandIn.StandSetParent(ref externalChild, ref parent);
            // Parent 300 has child 301 in the External copy only and child 302 in the Internal
            // copy only, so each ArtIsParentOf answer shows which copy was asked.
            InternalStandIn.StandSetParent(ref internalChild, ref parent);

            try
            {
                // For the cast value 7, toExternal is false, so the assertions expect it to reach
                // the Internal copy just as Internal does.
                foreach (var binding in new[] { Capi.CapiBinding.External, Capi.CapiBinding.Internal, (Capi.CapiBinding)7 })
                {
                    Capi.PluginBinding = binding;
                    bool toExternal = binding == Capi.CapiBinding.External;
                    // The binding's numeric value serves as the class id, so as long as the
                    // binding values differ, an include left by an earlier pass cannot satisfy a
                    // later check.
                    ushort id = (ushort)binding;
                    Capi.ArtMemberTraverseIncludeClassMember(handle, id, "Member");
                    Assert.Equal(toExternal, ExternalStandIn.StandVisits(handle, false, id, "Member"));
                    Assert.Equal(!toExternal, InternalStandIn.StandVisits(handle, false, id, "Member"));
                    Assert.Equal(toExternal, Capi.ArtIsParentOf(ref parent, ref externalChild));
                    Assert.Equal(!toExternal, Capi.ArtIsParentOf(ref parent, ref internalChild));
                }
            }
            finally
            {
                // Restores the default even if an assertion fails, so the other tests still reach
                // the External copy.
                Capi.PluginBinding = Capi.CapiBinding.External;
            }
        }
    }
}
