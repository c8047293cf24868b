/*
 * Declares the contract for a data object identified by class, template, prototype and own ids and
 * carrying a native reference. Member values are read and written by typed member id, by name, or
 * as a whole class or template block. Blocks can also be copied to or from managed objects under
 * BindingFlags. Checks for parent, child and sibling relations each come as two overloads.
 */
using System;
using System.Diagnostics.Contracts;
using System.Reflection;

using Access.Interop;

namespace Access.Base
{
    public interface IDataObject
    {
        /// <summary>
        /// ClassId and TemplateId are 16-bit while PrototypeId and Id are 32-bit, the same widths
        /// as the ClassId, TemplateId and PrototypeId fields of Native.DataObject.
        /// </summary>
        UInt16 ClassId { get; }
        UInt16 TemplateId { get; }

        UInt32 PrototypeId { get; }
        UInt32 Id { get; }

        Native.Reference Ref { get; }

        /// <summary>
        /// The key type picks the part: a ClassMemberId reads the class data and a TemplateMemberId
        /// reads the template data; values travel as untyped Object.
        /// </summary>
        Object this[ClassMemberId aMemberId] { get; set; }
        Object this[TemplateMemberId aMemberId] { get; set; }

        Instance CreateInstance(UInt32 aNewId);

        Boolean IsPrototype();

        Object Get(String aName);
        void Set(String aName, Object aValue);

        TClassType GetClassDataAs<TClassType>();
        TTemplateType GetTemplateDataAs<TTemplateType>();

        void SetClassData<TClassType>(TClassType aClassData);
        void SetTemplateData<TTemplateType>(TTemplateType aTemplateData);

        // ReSharper disable once InconsistentNaming
        void CopyClassDataToManaged<TClassType>(TClassType aObject, BindingFlags aBindingFlags);

        // ReSharper disable once InconsistentNaming
        void CopyTemplateDataToManaged<TTemplateType>(TTemplateType aObject, BindingFlags aBindingFlags);

        // ReSharper disable once InconsistentNaming
        TClassType GetClassDataAsManaged<TClassType>(BindingFlags aBindingFlags) where TClassType : class, new();

        // ReSharper disable once InconsistentNaming
        TTemplateType GetTemplateDataAsManaged<TTemplateType>(BindingFlags aBindingFlags) where TTemplateType : class, new();

        /// <summary>
        /// Counterparts of the CopyTo/GetAsManaged methods, filling native data from a managed
        /// object; the BindingFlags choose which of its members reflection looks at.
        /// </summary>
        void SetClassDataFromManaged<TClassType>(TClassType aObject, BindingFlags aBindingFlags);
        void SetTemplateDataFromManaged<TTemplateType>(TTemplateType aObject, BindingFlags aBindingFlags);

        /// <summary>
        /// Each relation check takes either another IDataObject or a bare Native.Reference.
        /// </summary>
        Boolean IsParentOf(IDataObject aChild);
        Boolean IsParentOf(Native.Reference aChildReference);
        Boolean IsChildOf(IDataObject aParent);
        Boolean IsChildOf(Native.Reference aParentReference);
        Boolean IsSiblingOf(IDataObject aSibling);
        Boolean IsSiblingOf(Native.Reference aSiblingReference);
    }
}
