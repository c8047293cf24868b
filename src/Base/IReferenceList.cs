using System;
using System.Collections.Generic;
using Access.Interop;

namespace Access.Base
{
    /// <summary>
    /// Ordered list of native references; the list itself also has an id, a prototype id and its
    /// own reference forms.
    /// </summary>
    public interface IReferenceList : IList<Native.Reference>
    {
        UInt32 Id { get; }
        UInt32 PrototypeId { get; }
        /// <summary>
        /// Access reference of this list
        /// </summary>
        Native.Reference Ref { get; }
        /// <summary>
        /// Access list reference of this list
        /// </summary>
        Native.ListReference ListRef { get; }

        ListInstance CreateInstance();

        List<Native.Reference> ToManagedList();

        void ForEach(Action<Native.Reference> aAction);
    }

    /// <summary>
    /// Filled from a pointer to native data rather than built from managed values.
    /// </summary>
    interface IResolvable
    {
        void Resolve(IntPtr aData);
    }
}
