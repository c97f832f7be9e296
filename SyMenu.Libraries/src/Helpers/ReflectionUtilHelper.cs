using System;
using System.Reflection;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Funzioni per trovare le generalità di metodo
    /// </summary>
    public static class ReflectionUtilHelper
    {

        /// <summary>
        /// Returns the full name of the method pointed to by the indicated method resource.
        /// </summary>
        /// <param name="methodBase">
        /// The description of a method or constructor.
        /// </param>
        /// <param name="argumentsString">
        /// The arguments of the method.
        /// </param>
        /// <returns>
        /// System.String containing the full class name, method name and argument string.
        /// </returns>
        public static string GetFullMethodString(MethodBase methodBase, string argumentsString)
        {
            // DeclaringType is read without a null check. Example: a method Foo on class A.B with
            // argumentsString "x" gives "A.B.Foo(x)".
            return $"{methodBase.DeclaringType.FullName}.{methodBase.Name}({argumentsString})";
        }

        public static string GetFullMethodString(MethodBase methodBase)
        {
            return GetFullMethodString(methodBase, String.Empty);
        }


    }
}
