/*
 * Copies values between objects by reflection, matching public properties by name. ToMap writes
 * each readable source property into the target property of the same name when that one is
 * writable and its type accepts the source's; every other property is skipped without error.
 * ToMapList maps each item into a new T appended to the given list, and the paged overload also
 * copies the paging figures.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BELTETRA.Core.Web;

namespace BELTETRA.Core.Tools
{
    /// <summary>
    /// 对象映射: copies same-named properties from one object onto another
    /// </summary>
    public static class MapExtensions
    {
        public static T ToMap<T>(this object source, T target)
        {
            foreach (PropertyInfo from in source.GetType().GetProperties())
            {
                PropertyInfo to = target.GetType().GetProperty(from.Name);
                // Example: a Guid source property and a string target property of the same name
                // fail this test, so the target keeps its value.
                if (to != null && to.CanWrite && from.CanRead && to.PropertyType.IsAssignableFrom(from.PropertyType))
                    to.SetValue(target, from.GetValue(source));
            }
            return target;
        }

        public static IList<T> ToMapList<T>(this IEnumerable source, IList<T> target) where T : new()
        {
            foreach (object item in source)
                target.Add(item.ToMap(new T()));
            return target;
        }

        /// <summary>
        /// 映射分页列表, carrying its paging figures too
        /// </summary>
        public static PagedList<T> ToMapList<TSource, T>(this PagedList<TSource> source, PagedList<T> target) where T : new()
        {
            // The cast binds this call to the IEnumerable overload. Passed as PagedList<T>, it
            // would bind to this same method and recurse.
            source.ToMapList((IList<T>)target);
            // Mapping the items copies nothing of the list itself, so the paging figures are set
            // here.
            target.PagedIndex = source.PagedIndex;
            target.PagedSize = source.PagedSize;
            target.TotalCount = source.TotalCount;
            return target;
        }
    }
}
