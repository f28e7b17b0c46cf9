/*
 * Builds a JSON-like string that lists the public properties whose value in the updated object
 * differs from the origin. It reflects over the origin's runtime type and skips properties marked
 * IgnoreCompare(true).
 */
using System;
using System.Reflection;
using UsuarioEntities.Attributes;

namespace UsuarioEntities.Helpers
{
    public static class CompareObjects<T>
    {

        /// <summary>
        /// objOrigin must not be null, since GetType() is called on it, and objUpdated is read
        /// through the origin's PropertyInfo objects. Example: Nome going from "A" to "B" and Qtd
        /// from 1 to 2 gives {"Nome":"B","Qtd":2,}.
        /// </summary>
        public static String GetDifferences(T objOrigin, T objUpdated)
        {
            String result = "{";
            foreach (PropertyInfo pi in objOrigin.GetType().GetProperties())
            {
                object valor = pi.GetValue(objOrigin, null);
                // A null becomes a fresh object, which equals no other object, so a null on either
                // side always reaches the difference branch.
                if (valor == null)
                    valor = new object();

                object valor2 = pi.GetValue(objUpdated, null);
                if (valor2 == null)
                    valor2 = new object();

                if (!valor2.Equals(valor))
                {
                    IgnoreCompare ignoreCompare =
                        (IgnoreCompare)Attribute.GetCustomAttribute(pi, typeof(IgnoreCompare));

                    // The attribute is looked up only after the values differ, so unchanged
                    // properties never pay for the lookup.
                    if (ignoreCompare != null && ignoreCompare.Ignore)
                        continue;

                    // The updated value was null, so the property is dropped: clearing a value
                    // never appears in the result.
                    if (valor2.GetType() == typeof(object))
                        continue;
                    // Only strings are wrapped in quotes; other values are written through their
                    // ToString() text.
                    if (valor2.GetType() == typeof(String))
                        result += "\"" + pi.Name + "\":\"" + valor2 + "\",";
                    else
                        result += "\"" + pi.Name + "\":" + valor2 + ",";

                }

            }
            result += "}";
            return result;
        }
    }
}
