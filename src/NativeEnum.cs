using System;

namespace Access
{

#pragma warning disable CS1591 // allow no docs since this will remain internal anyway

    /// <summary>
    /// Values follow the native order from 0; inserting or reordering members shifts every later
    /// value.
    /// </summary>
    public enum FilterType
    {
        Object = 0, //< Native::EFilterType::OT_Object
        Prototype, //< Native::EFilterType::OT_Prototype
        Instance, //< Native::EFilterType::OT_Instance
        Region, //< Native::EFilterType::OT_Region
        Class, //< Native::EFilterType::OT_Class
        Template, //< Native::EFilterType::OT_Template
        Feature, //< Native::EFilterType::OT_Feature
        ClassMember, //< Native::EFilterType::OT_ClassMember
        TemplateMember, // Native::EFilterType::OT_TemplateMember
        Filter // Native::EFilterType::OT_Filter
    };

    public enum AssetType
    {
        Image = 0, //< Native::AssetType::TypeImage
        Video, //< Native::AssetType::TypeVideo
        Audio, //< Native::AssetType::TypeAudio
        Document, //< Native::AssetType::TypeDocument
        Misc //< Native::AssetType::TypeMisc
    };


    /// <summary>
    /// Stored in one byte, so at most eight flags fit.
    /// </summary>
    [Flags]
    public enum HeapFlags : byte
    {
        None = 0,
        Statistics = 1 << 0, // enable/disable statistics for heap
        PlainAlloc = 1 << 1
        // create_plain_alloc means alloc directly with malloc and free with free, only used during create process
    };


    public enum Heap
    {
        System = 0, // aka malloc
        Block = 1, // aligned by size from config (= default)
        BlockAlign4 = 2, // aligned by size from config by 4
        BlockAlign8 = 3, // aligned by size from config by 8
        BlockAlign16 = 4, // aligned by size from config by 16
    };

    /// <summary>
    /// Binary encoding mode for the export/import
    /// </summary>
    public enum BinaryEncoding
    {
        LittleEndian = 0,
        BigEndian = 1,
        /// <summary>
        /// An alias rather than a new value, so it compares equal to LittleEndian.
        /// </summary>
        Current = LittleEndian
    };

    /// <summary>
    /// Export/Import mode for the export/import. 
    /// Native::ExchangeFormat::mode_format_xml - Elravo:Xtract XML format
    /// Native::ExchangeFormat::mode_format_binary - Elravo:Xtract binary format
    /// Native::ExchangeFormat::mode_format_custom - Elravo:Xtract custom configure binary format
    /// </summary>
    public enum ExchangeFormat
    {
        XML = 0,
        Binary = 1,
        Custom = 2 // overwrites internal settings with the custom config
    };

    [Flags]
    public enum ExportFlags : uint
    {
        ClassTypes = 1u << 0,
        TemplateTypes = 1u << 1,
        Prototypes = 1u << 2,
        Instances = 1u << 3,
        Strings = 1u << 4,
        Blobs = 1u << 5,
        RuntimeVariables = 1u << 6,
        ObjectVariables = 1u << 7,
        /// <summary>
        /// Covers bits 0 to 7, all content kinds, but leaves out NonBlocking.
        /// </summary>
        Everything = 0xFFu,
        /// <summary>
        /// The top bit, set apart from the content bits, so it can be combined with Everything.
        /// </summary>
        NonBlocking = 0x80000000,
        AllObjects = (Prototypes | Instances | Strings),
        AllTypes = (ClassTypes | TemplateTypes),
        AllVariables = (ObjectVariables | RuntimeVariables),
    }

    public enum ItemType
    {
        Region = 0, // Native::EItemType::it_region
        Class = 1, // Native::EItemType::it_class
        Template = 2, // Native::EItemType::it_template
        Feature = 3, // Native::EItemType::it_feature
    }

    public enum ListReferenceType
    {
        NotSet = 0, // Native::EListReferenceType::ListNotSet
        Prototype = 1, // Native::EListReferenceType::ListPrototype
        Instance = 2, // Native::EListReferenceType::ListInstance
    }

    /// <summary>
    /// Numbers must match the native member type ids, since they are stored and compared as raw
    /// values.
    /// </summary>
    public enum MemberType : uint
    {
        Byte = 0, // Native::EMemberType::mt_byte
        UnsignedByte = 1, // Native::EMemberType::mt_unsigned_byte
        Word = 2, // Native::EMemberType::mt_word
        UnsignedWord = 3, // Native::EMemberType::mt_unsigned_word
        DWord = 4, // Native::EMemberType::mt_dword
        UnsignedDWord = 5, // Native::EMemberType::mt_unsigned_dword
        QWord = 6, // Native::EMemberType::mt_qword
        UnsignedQWord = 7, // Native::EMemberType::mt_unsigned_qword
        Float = 8, // Native::EMemberType::mt_float
        Double = 9, // Native::EMemberType::mt_double
        TextId = 10, // Native::EMemberType::mt_text_id
        BlobId = 11, // Native::EMemberType::mt_blob_id
        PrototypeId = 12, // Native::EMemberType::mt_prototype_id
        InstanceId = 13, // Native::EMemberType::mt_instance_id
        ListPrototypeId = 14, // Native::EMemberType::mt_list_prototype_id
        ListInstanceId = 15, // Native::EMemberType::mt_list_instance_id
        Reference = 16, // Native::EMemberType::mt_reference_id
        ListReference = 17, // Native::EMemberType::mt_list_reference_id
        ScriptReference = 18, // Native::EMemberType::mt_script_reference_id
        /// <summary>
        /// Marks layout filler that holds no data.
        /// </summary>
        Padding = 19 // Native::EMemberType::mt_padding
    }

    public enum MessageType
    {
        Debug = 0, // Native::MessageType::MT_Debug
        Info = 1, // Native::MessageType::MT_Info
        Warning = 2, // Native::MessageType::MT_Warning
        Error = 3, // Native::MessageType::MT_Error
    }

    public enum ReferenceType
    {
        NotSet = 0, // Native::EReferenceType::RefNotSet
        Prototype = 1, // Native::EReferenceType::RefPrototype
        Instance = 2, // Native::EReferenceType::RefInstance
        ListPrototype = 3, // Native::EReferenceType::RefListPrototype
        ListInstance = 4, // Native::EReferenceType::RefListInstance
        Blob = 5 // Native::EReferenceType::RefBlob
    };  

    public enum ScriptType
    {
        NotSet = 0, // Native::EScriptType::ScriptNotSet
        ElravoExpresso = 1, // Native::EScriptType::ScriptElravoExpresso
        CustomScript = 2, // Native::EScriptType::ScriptCustomScript
    }

    public enum ShapeType
    {
        Polygon = 0, // Native::EShapeType::PolygonShape
        Circle = 1, // Native::EShapeType::CircleShape
        Rectangle = 2, // Native::EShapeType::RectangleShape
    }

    /// <summary>
    /// Stored in one byte; bits 0 to 7 are all used, so no further single flag fits.
    /// </summary>
    [Flags]
    public enum TraversalFlags : byte
    {
        FollowSiblings = 1 << 0, // Native::TFF_FollowSiblings
        AllowEmerge = 1 << 1, // Native::TFF_AllowEmerge
        AllowSubmerge = 1 << 2, // Native::TFF_AllowSubmerge
        AllowParent = 1 << 3, // Native::TFF_AllowParent
        FilterParent = 1 << 4, // Native::TFF_FilterParent
        /// <summary>
        /// Leaves out AllowParent and FilterParent, so they must be added by hand when needed.
        /// </summary>
        All = (FollowSiblings | AllowEmerge | AllowSubmerge), // Native::TFF_All
        Resolved = 1 << 5, // Native::TFF_Resolved
        AllResolved = (All | Resolved), // Native::TFF_AllResolved
        EvalOutcomes = 1 << 6, // Native::TFF_EvalOutcomes
        EvalConditions = 1 << 7, // Native::TFF_EvalConditions
        FullEval = (EvalConditions | EvalOutcomes),
        FullEvalAll = (FullEval | All),
        /// <summary>
        /// Combines every evaluation, traversal and resolution flag, yet still without AllowParent
        /// and FilterParent.
        /// </summary>
        FullEvalResolved = (FullEvalAll | Resolved)
    };

    /// <summary>
    /// Stored in one byte; the value 0 means no option is set.
    /// </summary>
    [Flags]
    public enum ValidateFlags : byte
    {
        Default = 0,
        IgnoreMissingFunctions = 1 << 0, // Native::EVF_IgnoreMissingFunctions
        DoNotThrow = 1 << 1, // Native::EVF_DoNotThrow
        MustReturnBool = 1 << 2, // Native::EVF_MustReturnBool
        MustReturnNumber = 1 << 3, // Native::EVF_MustReturnNumber
        MustReturnString = 1 << 4, // Native::EVF_MustReturnString
        MustModifyState = 1 << 5, // Native::EVF_MustModifyState
        AbsoluteCharIndex = 1 << 6 // Native::EVF_AbsoluteCharIndex
    }

    public enum WeakDataType
    {
        Reference = 0, // Native::WDT_Reference
        Boolean = 1, // Native::WDT_Boolean
        Integer = 2, // Native::WDT_Integer
        Float = 3, // Native::WDT_Float
        String = 4, // Native::WDT_String,
        /// <summary>
        /// Has no native counterpart and lies beyond the native range.
        /// </summary>
        Invalid = 5
    }

    /// <summary>
    /// Matches MemberType for 0 to 9; from 10 on it says how text is passed, narrow or wide.
    /// </summary>
    public enum QueryValueType : uint
    {
        Byte = 0, // Native::MemberType::mt_byte
        UnsignedByte = 1, // Native::MemberType::mt_unsigned_byte
        Word = 2, // Native::MemberType::mt_word
        UnsignedWord = 3, // Native::MemberType::mt_unsigned_word
        DWord = 4, // Native::MemberType::mt_dword
        UnsignedDWord = 5, // Native::MemberType::mt_unsigned_dword
        QWord = 6, // Native::MemberType::mt_qword
        UnsignedQWord = 7, // Native::MemberType::mt_unsigned_qword
        Float = 8, // Native::MemberType::mt_float
        Double = 9, // Native::MemberType::mt_double
        String = 10, // Native::MemberType::mt_text_id - char*
        WString = 11  // Native::MemberType::mt_text_id - wchar*
    }

    /// <summary>
    /// Values 0 to 5 are plain comparisons. StartsWith and EndsWith are single bits, but Contains
    /// and ContainsNo differ only in bit 0, so these values cannot be combined as flags.
    /// </summary>
    public enum Compare
    {
        Equal = 0, //< ==
        Not, //< !=
        Less, //< <
        GreaterOrEqual, //< >=
        Greater, //< >
        LessOrEqual, //< <=
        StartsWith = 0x08, //< string only
        EndsWith = 0x10, //< string only
        Contains = 0x20, //< string only ignore case
        ContainsNo = 0x21//< string only opposite of contains
    }
#pragma warning restore CS1591 // restore warnings
}
