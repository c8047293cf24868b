namespace Access.Base
{
    /// <summary>
    /// Script value passed to and returned by an ExpressoDelegate.
    /// </summary>
    public class Variable
    {
    }
}
