namespace DALFactory
{
    /// <summary>
    /// Empty class declared outside the Galratix namespace; it has no members.
    /// </summary>
    public class FactoryPlaceholder
    {

    }
}
