/*
 * Declares an empty public class in the IDAL namespace, with no members.
 */
using Galratix.Model;
namespace IDAL
{
    public class DataAccessStub
    {
    }
}
