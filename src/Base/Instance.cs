namespace Access.Base
{
    /// <summary>
    /// Instance of a data object, as returned by IDataObject.CreateInstance.
    /// </summary>
    public class Instance
    {
    }

    /// <summary>
    /// Instance of a reference list, as returned by IReferenceList.CreateInstance.
    /// </summary>
    public class ListInstance
    {
    }
}
