/*
 * Declares an empty public class with no members.
 */
namespace Galratix.Model
{
    public class ModelStub
    {
    }
}
