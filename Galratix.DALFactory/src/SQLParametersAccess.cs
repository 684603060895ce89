/*
 * Declares an empty public class with no members or behavior.
 */
namespace Galratix.DALFactory
{
    public class SQLParametersAccess
    {

    }
}
