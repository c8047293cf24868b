namespace Access.Draft
{
    /// <summary>
    /// One connection of the draft content that IConnectable describes.
    /// </summary>
    public class Connection
    {
    }
}
