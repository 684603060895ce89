/*
 * Creates data access objects at run time by loading the Galratix.SQLDAL assembly by name and
 * instantiating a class there by full type name, cast to a Galratix.IDAL interface. Any failure
 * yields null, so callers must check the result.
 */
using System;
using Galratix.IDAL;
using System.Reflection;

namespace Galratix.DALFactory
{
    /// <summary>
    /// 数据访问抽象工厂
    /// </summary>
    public sealed class DataAccess
    {
        private static readonly string path = "Galratix.SQLDAL";
        public static IRole CreateRole()
        {
            string ClassNamePath = path + ".Roles";
            IRole result = null;
            try
            {
                // Yields null if the type is absent; a load or cast failure lands in the catch.
                result = (IRole)Assembly.Load(path).CreateInstance(ClassNamePath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return result;
            }
            return result;
        }
        public static IModelRight CreateModelRight()
        {
            string ClassNamePath = path + ".ModelRights";
            IModelRight result = null;
            try
            {
                result = (IModelRight)Assembly.Load(path).CreateInstance(ClassNamePath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return result;
            }
            return result;
        }

    }
}
