using System.Collections.Generic;
using System.Linq;

namespace BELTETRA.Core.Web
{
    /// <summary>
    /// 分页列表: one page of items with its paging figures
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public int PagedIndex { get; set; }
        public int PagedSize { get; set; }
        public int TotalCount { get; set; }
    }

    public static class PagedListExtensions
    {
        /// <summary>
        /// 分页: pagedIndex counts from 1; the total is counted before the cut
        /// </summary>
        public static PagedList<T> ToPagedList<T>(this IQueryable<T> source, int pagedIndex, int pagedSize)
        {
            PagedList<T> list = new PagedList<T> { PagedIndex = pagedIndex, PagedSize = pagedSize, TotalCount = source.Count() };
            list.AddRange(source.Skip((pagedIndex - 1) * pagedSize).Take(pagedSize));
            return list;
        }
    }
}
