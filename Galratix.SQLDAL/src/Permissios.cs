/*
 * Declares an internal class that has no members at all.
 */
namespace Galratix.SQLDAL
{
    class Permissios
    {
    }
}
