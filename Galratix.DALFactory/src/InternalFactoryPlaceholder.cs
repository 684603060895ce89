/*
 * Declares an empty internal class, visible only within this assembly.
 */
namespace Galratix.DALFactory
{
    class InternalFactoryPlaceholder
    {
    }
}
