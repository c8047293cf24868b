/*
 * Layouts here must match the native structs byte for byte, so field order and widths must not
 * change. Most structs use Pack = 1, which removes all inserted padding. The rest rely on the C#
 * default of sequential layout with natural alignment.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591 // allow no docs since this will remain internal anyway

namespace Access.Interop
{

    /// <summary>
    /// Collection of structs used to map Elravo:Xtract C structs into managed code using P/Invoke
    /// </summary>
    public static class Native
    {
        /// <summary>
        /// No Pack is given, so on 64-bit Data sits at offset 8, after 4 padding bytes following
        /// SizeByte.
        /// </summary>
        public struct Blob
        {
            public uint SizeByte;
            public IntPtr Data;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Metadata
        {
            public uint Key;
            public uint Value;
        }

        /// <summary>
        /// With Pack = 1 this is six uints and two ushorts laid back to back, 28 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TypeInfo
        {
            public uint NameHash;
            public uint FirstMemberOffset;
            public uint FirstFeatureOffset;
            public uint FirstMetadataOffset;
            public uint MemberCount;
            public UInt16 FeatureCount;
            public UInt16 MetadataCount;
            public uint SizeByte;
        };

        /// <summary>
        /// 8 bytes: two uints with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Member
        {
            public uint NameHash;
            // CAUTION: since we calculate the hash of the MemberType at runtime, we treat this as a byte blob
            // an instance of Native::Member always contains the bit field not just the MemberType, but with its seperate HashCombine it's okay to match
            public uint BitField;
        };

        /// <summary>
        /// 8 bytes: a 4-byte id, a 1-byte type and 3 pad bytes. The pad fields are private and
        /// readonly, so callers can only set ObjectId and Type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Reference
        {
            public uint ObjectId; // referenced object
            public byte Type; // m_nRefType
            readonly byte _pad1;
            readonly short _pad2;
        };

        /// <summary>
        /// Same 8-byte shape as Reference; Int16 and short are the same type.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ListReference
        {
            public uint ListId; // referenced list
            public byte Type; // m_nRefType
            readonly byte _pad1;
            readonly Int16 _pad2;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ScriptReference
        {
            public uint TextId; // referenced text
            public byte Type; // m_nScriptType
            readonly byte _pad1;
            readonly Int16 _pad2;
        };

        /// <summary>
        /// 4 + 2 + 2 bytes of ids put ClassData at offset 8, so both pointers stay 8-aligned on
        /// 64-bit even with Pack = 1; the size is 24 bytes there and 16 bytes on 32-bit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DataObject
        {
            public uint PrototypeId;
            public ushort ClassId;
            public ushort TemplateId;
            public IntPtr ClassData;
            public IntPtr TemplateData;
        };

        /// <summary>
        /// Default packing; PrototypeId and Count fill 8 bytes, so References needs no padding on
        /// 64-bit.
        /// </summary>
        public struct ReferenceList
        {
            public uint PrototypeId;
            public uint Count;
            public IntPtr References;
        };

        /// <summary>
        /// BinaryEncoding and ExchangeFormat are int-backed enums and take 4 bytes each.
        /// ExportFlags is declared as uint, the same width as Flags.
        /// </summary>
        public struct ExportConfig
        {
            public uint BlockSizeByte;
            public uint Flags;
            public uint NumRegions;
            public IntPtr Regions;
            public BinaryEncoding BinEncoding;
            public ExchangeFormat ExportFormat;
            public uint CustomFormatId;
            public ushort BundleId;
            public uint ContentVersion;
            public IntPtr CustomConfig;
            public byte RepositoryId;
        };

        /// <summary>
        /// RegisterLegacyTypes is a byte rather than bool because the marshaller sends a bool field
        /// as 4 bytes by default.
        /// </summary>
        public struct ImportConfig
        {
            public uint BlockSizeByte;
            public uint Flags;
            public uint ContentVersion;
            public ExchangeFormat ImportFormat;
            public uint CustomFormatId;
            public byte RegisterLegacyTypes;
            public byte RepositoryId;
        };

        public struct VersionData
        {
            public ushort DataTypeId;
            public uint ContentVersion;
            public IntPtr pData;
        }

        /// <summary>
        /// Each ushort count gives the length for the pointer with the same prefix, for example
        /// HubClassIdCount for HubClassIds.
        /// </summary>
        public struct ResolverConfig
        {
            public IntPtr HubClassIds;
            public IntPtr JumpClassIds;
            public IntPtr ConditionClassIds;
            public IntPtr InstructionClassIds;
            public ushort HubClassIdCount;
            public ushort JumpClassIdCount;
            public ushort ConditionClassIdCount;
            public ushort InstructionClassIdCount;
        };

        public struct TextPosition
        {
            public uint CharIdx;
            public uint LineNumber;
        };

        /// <summary>
        /// Type is a byte while WeakDataType is int-backed, so values need an explicit cast each
        /// way.
        /// </summary>
        public struct WeakType
        {
            public IntPtr Data;
            public byte Type; // WeakDataType enum value
            public byte Flags;
        };

        /// <summary>
        /// MemberType and QueryValueType are uint-backed, so each takes 4 bytes; ArgCount goes with
        /// Args.
        /// </summary>
        public struct MemberCompare
        {
            public IntPtr MemberName;
            public IntPtr Args;
            public uint ArgCount;
            public ushort TypeId;
            public MemberType MemberType;
            public QueryValueType ValueType;
        };
    }
}
