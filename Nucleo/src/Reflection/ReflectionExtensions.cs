using System;
using System.Reflection;

namespace Nucleo.Reflection
{
    /// <summary>
    /// The extensions class for reflection
    /// </summary>
    public static class ReflectionExtensions
    {
        /// <summary>
        /// Gets the attribute from an object and it's property.
        /// </summary>
        /// <typeparam name="T">The type to get the attribute from.</typeparam>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        /// <seealso cref="Nucleo.Reflection.ReflectionExtensions.GetAttribute&lt;T&gt;(System.Object, System.String, System.Boolean)"/>
        public static T GetAttribute<T>(this object value, string propertyName) where T : Attribute
        {
            // Attribute lookup from this overload always searches inherited attributes; pass false
            // explicitly to look only at the declared property.
            return GetAttribute<T>(value, propertyName, true);
        }

        /// <summary>
        /// Gets the attribute from an object and it's property.
        /// </summary>
        /// <typeparam name="T">The type to get the attribute from.</typeparam>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="searchInheritanceTypes">if set to <c>true</c> [search inheritance types].</param>
        /// <returns></returns>
        /// <exception cref="T:System.ArgumentNullException">The value cannot be null.</exception>
        /// <seealso cref="Nucleo.Reflection.ReflectionExtensions.GetAttribute&lt;T&gt;(System.Reflection.PropertyInfo, System.Boolean)"/>
        public static T GetAttribute<T>(this object value, string propertyName, bool searchInheritanceTypes) where T : Attribute
        {
            if (value == null) throw new ArgumentNullException("value");

            // This lookup uses the default binding, so only public properties are found, unlike
            // GetPropertyValue which also sees non-public ones. A null or ambiguous name fails
            // here or in the next call.
            PropertyInfo member = value.GetType().GetProperty(propertyName);
            // A missing property arrives here as null and is reported by the PropertyInfo
            // overload, not as an ArgumentNullException.
            return GetAttribute<T>(member, searchInheritanceTypes);
        }

        /// <summary>
        /// Gets the attribute.
        /// </summary>
        /// <typeparam name="T">The type of attribute to get.</typeparam>
        /// <param name="property">The member.</param>
        /// <param name="searchInheritanceTypes">if set to <c>true</c> [search inheritance types].</param>
        /// <returns>A matching attribute or, null (Nothing in VB) if not found.</returns>
        /// <exception cref="T:System.Exception">The property is null.</exception>
        public static T GetAttribute<T>(this PropertyInfo property, bool searchInheritanceTypes)
        {
            // A null property means the name did not resolve on the target type, so the message
            // speaks of the target object rather than the argument.
            if (property == null) throw new Exception("The property does not exist for the target object.");

            // When several attributes of type T are present, only the first returned is used;
            // their order is not guaranteed by reflection.
            object[] attributes = property.GetCustomAttributes(typeof(T), searchInheritanceTypes);
            // No match yields null for attribute types, so callers must check before using the
            // result.
            if (attributes.Length == 0) return default(T);
            else return (T)attributes[0];
        }

        /// <summary>
        /// A fast way to get property values.
        /// </summary>
        /// <param name="value">The target value.</param>
        /// <param name="propertyName">The propeerty to use.</param>
        /// <returns></returns>
        /// <seealso cref="Nucleo.Reflection.ReflectionExtensions.GetPropertyValue(System.Object, System.String, System.Object[])"/>
        public static object GetPropertyValue(this object value, string propertyName)
        {
            // Null indexes means a plain, non-indexed property.
            return GetPropertyValue(value, propertyName, null);
        }

        /// <summary>
        /// A fast way to get property values.
        /// </summary>
        /// <param name="value">The target value.</param>
        /// <param name="propertyName">The propeerty to use.</param>
        /// <param name="indexes">The indexes.</param>
        /// <returns>The value of the property</returns>
        /// <exception cref="T:System.ArgumentNullException">The target value cannot be null.</exception>
        /// <exception cref="T:System.ArgumentNullException">The property name is null.</exception>
        /// <exception cref="T:System.Exception">The property does not exist for the target object.</exception>
        /// <exception cref="T:System.Exception">The property cannot be read.</exception>
        public static object GetPropertyValue(this object value, string propertyName, object[] indexes)
        {
            if (value == null) throw new ArgumentNullException("value");
            // An empty name is rejected the same way as a null one.
            if (string.IsNullOrEmpty(propertyName)) throw new ArgumentNullException("propertyName");

            // NonPublic is included so private and internal properties can be read as well; static
            // properties are never matched because only Instance is given.
            PropertyInfo property = value.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (property == null) throw new Exception("The property does not exist for the target object.");
            // A property with only a setter is rejected here rather than failing inside GetValue.
            if (!property.CanRead) throw new Exception("The property cannot be read.");

            // Exceptions thrown by the getter itself come back wrapped in a
            // TargetInvocationException.
            return property.GetValue(value, indexes);
        }

        /// <summary>
        /// A fast get for property values.
        /// </summary>
        /// <typeparam name="T">The type that the expected value will be.</typeparam>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static T GetPropertyValue<T>(this object value, string propertyName)
        {
            // The cast unboxes directly, so a boxed int read as long throws InvalidCastException;
            // no conversion is attempted.
            return (T)GetPropertyValue(value, propertyName);
        }

        /// <summary>
        /// A fast get for property values.
        /// </summary>
        /// <typeparam name="T">The type that the expected value will be.</typeparam>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="indexes">The indexes.</param>
        /// <returns></returns>
        public static T GetPropertyValue<T>(this object value, string propertyName, object[] indexes)
        {
            return (T)GetPropertyValue(value, propertyName, indexes);
        }

        /// <summary>
        /// A quick way to set a property.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="setValue">The value to set the property at.</param>
        /// <seealso cref="Nucleo.Reflection.ReflectionExtensions.SetPropertyValue(System.Object, System.String, System.Object[], System.Object)"/>
        public static void SetPropertyValue(this object value, string propertyName, object setValue)
        {
            // Null indexes means a plain, non-indexed property.
            SetPropertyValue(value, propertyName, null, setValue);
        }

        /// <summary>
        /// A quick way to set a property.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="indexes">For array properties, the indexes to locate the property.</param>
        /// <param name="setValue">The value to set the property at.</param>
        /// <exception cref="T:System.ArgumentNullException">The property is null.</exception>
        /// <exception cref="T:System.ArgumentException">The property cannot be written to</exception>
        public static void SetPropertyValue(this object value, string propertyName, object[] indexes, object setValue)
        {
            // No null check is made on value here, so a null target throws NullReferenceException
            // rather than ArgumentNullException.
            PropertyInfo property = value.GetType().GetProperty(propertyName, ReflectionUtility.InstanceFlags);
            // A missing property is reported as an ArgumentNullException named property, not with
            // the message used by GetPropertyValue.
            if (property == null) throw new ArgumentNullException("property");
            if (!property.CanWrite) throw new ArgumentException("The property " + propertyName + " cannot be written to");

            // setValue must already be assignable to the property type; no conversion is done, so
            // a mismatch throws ArgumentException.
            property.SetValue(value, setValue, indexes);
        }
    }
}
