/*
 * Marks a property that CompareObjects.GetDifferences leaves out of its result when Ignore is
 * true; false keeps it reported.
 */
using System;
using System.Linq;

namespace UsuarioEntities.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class IgnoreCompare : System.Attribute
    {
        public Boolean Ignore;
        public IgnoreCompare(Boolean Ignore)
        {
            this.Ignore = Ignore;
        }
    }
}
