/*
 * Builds objects through Activator.CreateInstance, from a runtime Type or a generic parameter,
 * which needs a public parameterless constructor.
 */
using System;
using System.Reflection;
using Nucleo.Reflection;
using Nucleo.Data;

namespace Nucleo.Primitives
{
    public static class TypeExtensions
    {
        public static object InstantiateType(this Type type)
        {
            return Activator.CreateInstance(type);
        }

        public static T InstantiateType<T>(this Type type)
        {
            // The Type decides what is built; the cast throws InvalidCastException when that
            // object is not a T.
            return (T)Activator.CreateInstance(type);
        }

        public static T InstantiateType<T>()
        {
            return Activator.CreateInstance<T>();
        }
    }
}
