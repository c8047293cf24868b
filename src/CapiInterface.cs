/*
 * Sends each member-traversal and reference-relation call to one of two backends, ExternalCapi or
 * InternalCapi, picked per call by reading PluginBinding. Each wrapper passes its arguments
 * through unchanged and returns the backend's result where there is one. Because the binding is
 * read on every call rather than cached, changing it between calls sends later calls to the other
 * backend. Traversal state belongs to whatever aHandle refers to; these wrappers keep none of
 * their own.
 */
namespace Access
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using static Access.Interop.Native;

    public static partial class Capi
    {
        /// <summary>
        /// Selects the backend for every wrapper below. The checks only ever compare against
        /// External, so Internal also catches any other value, including an undefined one cast into
        /// the enum.
        /// </summary>
        public enum CapiBinding
        {
            External,
            Internal
        }
        
        /// <summary>
        /// Takes VersionData by ref, so a handler can change the caller's variable in place rather
        /// than a copy of it.
        /// </summary>
        public delegate void ConverterDelegate(ref VersionData aData);

        /// <summary>
        /// Takes the Blob by ref together with a uint id and returns a bool; the meaning of the
        /// result is set by whoever invokes it.
        /// </summary>
        public delegate bool BlobDelegate(ref Access.Interop.Native.Blob aBlob, uint aId);

        /// <summary>
        /// Receives parameters as a raw pointer plus a separate count, so the handler must not read
        /// past aParameterCount entries.
        /// </summary>
        public delegate WeakType ExpressoNativeDelegate(IntPtr aParameters, uint aParameterCount);

        /// <summary>
        /// Adds a class member, named by class id and member name, to what the traversal on aHandle
        /// includes.
        /// </summary>
        public static void ArtMemberTraverseIncludeClassMember(IntPtr aHandle, ushort aClassId, string aName)
        {
            // Testing for External, not Internal, means an out-of-range binding value falls
            // through to InternalCapi.
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseIncludeClassMember(aHandle, aClassId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseIncludeClassMember(aHandle, aClassId, aName);
            }
        }

        /// <summary>
        /// Same dispatch as the class-member form, but the member is keyed by template id instead
        /// of class id.
        /// </summary>
        public static void ArtMemberTraverseIncludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseIncludeTemplateMember(aHandle, aTemplateId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseIncludeTemplateMember(aHandle, aTemplateId, aName);
            }
        }

        /// <summary>
        /// Takes the same class id and name pair as the include call for the same handle.
        /// </summary>
        public static void ArtMemberTraverseRemoveIncludedClassMember(IntPtr aHandle, ushort aClassId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseRemoveIncludedClassMember(aHandle, aClassId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseRemoveIncludedClassMember(aHandle, aClassId, aName);
            }
        }

        public static void ArtMemberTraverseRemoveIncludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseRemoveIncludedTemplateMember(aHandle, aTemplateId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseRemoveIncludedTemplateMember(aHandle, aTemplateId, aName);
            }
        }

        /// <summary>
        /// Takes only the handle, with no id or name, unlike the per-member include calls above.
        /// </summary>
        public static void ArtMemberTraverseIncludeAllMembers(IntPtr aHandle)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseIncludeAllMembers(aHandle);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseIncludeAllMembers(aHandle);
            }
        }

        /// <summary>
        /// Exclusions use the same id-and-name keying as the include calls, kept as separate calls
        /// per class and template.
        /// </summary>
        public static void ArtMemberTraverseExcludeClassMember(IntPtr aHandle, ushort aClassId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseExcludeClassMember(aHandle, aClassId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseExcludeClassMember(aHandle, aClassId, aName);
            }
        }

        public static void ArtMemberTraverseExcludeTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseExcludeTemplateMember(aHandle, aTemplateId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseExcludeTemplateMember(aHandle, aTemplateId, aName);
            }
        }

        public static void ArtMemberTraverseRemoveExcludedClassMember(IntPtr aHandle, ushort aClassId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseRemoveExcludedClassMember(aHandle, aClassId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseRemoveExcludedClassMember(aHandle, aClassId, aName);
            }
        }

        public static void ArtMemberTraverseRemoveExcludedTemplateMember(IntPtr aHandle, ushort aTemplateId, string aName)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseRemoveExcludedTemplateMember(aHandle, aTemplateId, aName);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseRemoveExcludedTemplateMember(aHandle, aTemplateId, aName);
            }
        }

        /// <summary>
        /// Takes only the handle, so it acts on the exclusions as a whole rather than one id and
        /// name at a time like the Remove forms.
        /// </summary>
        public static void ArtMemberTraverseClearExcludes(IntPtr aHandle)
        {
            if (Capi.PluginBinding == Capi.CapiBinding.External)
            {
                Capi.ExternalCapi.ArtMemberTraverseClearExcludes(aHandle);
            }
            else
            {
                Capi.InternalCapi.ArtMemberTraverseClearExcludes(aHandle);
            }
        }

        /// <summary>
        /// Parent comes first here and child first in ArtIsChildOf, so swapping the two arguments
        /// changes the question asked.
        /// </summary>
        public static bool ArtIsParentOf(ref Reference aParent, ref Reference aChild)
        {
            // The condition is flipped compared with the void wrappers, but routing is the same:
            // only External reaches ExternalCapi.
            return (Capi.PluginBinding != Capi.CapiBinding.External) ? Capi.InternalCapi.ArtIsParentOf(ref aParent, ref aChild) : Capi.ExternalCapi.ArtIsParentOf(ref aParent, ref aChild);
        }

        public static bool ArtIsChildOf(ref Reference aChild, ref Reference aParent)
        {
            return (Capi.PluginBinding != Capi.CapiBinding.External) ? Capi.InternalCapi.ArtIsChildOf(ref aChild, ref aParent) : Capi.ExternalCapi.ArtIsChildOf(ref aChild, ref aParent);
        }

        /// <summary>
        /// Passed by ref like the other relation checks, so callers must supply assignable
        /// Reference variables, not values.
        /// </summary>
        public static bool ArtIsSiblingOf(ref Reference aSibling1, ref Reference aSibling2)
        {
            return (Capi.PluginBinding != Capi.CapiBinding.External) ? Capi.InternalCapi.ArtIsSiblingOf(ref aSibling1, ref aSibling2) : Capi.ExternalCapi.ArtIsSiblingOf(ref aSibling1, ref aSibling2);
        }
    }
}
