/*
 * Describes one member to create: its name, member type, array size and metadata strings keyed by
 * uint.
 */
using System.Collections.Generic;

#pragma warning disable CS1591 // allow no docs since this will remain internal anyway

namespace Access
{
    /// <summary>
    /// Member description for Native::TypeInfo::CreateProperties
    /// </summary>
    public struct MemberDescriptor
    {
        public string Name;
        public MemberType Type;
        public int ArraySize;
        public Dictionary<uint, string> Metadata;
    }
}
