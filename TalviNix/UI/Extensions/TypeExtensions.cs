using System;

namespace TalviNix.UI.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// Whether the type is <paramref name="basis"/> itself or derives from it.
        /// </summary>
        public static bool IsSameOrSubclass(this Type type, Type basis)
        {
            return type == basis || type.IsSubclassOf(basis);
        }
    }
}
