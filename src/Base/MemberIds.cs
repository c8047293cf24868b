namespace Access.Base
{
    /// <summary>
    /// Typed id of a class member, as taken by the IDataObject indexer.
    /// </summary>
    public struct ClassMemberId
    {
    }

    /// <summary>
    /// Typed id of a template member, as taken by the IDataObject indexer.
    /// </summary>
    public struct TemplateMemberId
    {
    }
}
