using System.Reflection;

namespace Nucleo.Reflection
{
    /// <summary>
    /// Utility values for reflection
    /// </summary>
    public static class ReflectionUtility
    {
        /// <summary>
        /// The binding flags for instance members, public and non-public.
        /// </summary>
        public const BindingFlags InstanceFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    }
}
