/*
 * Paging result: the counts live in the base class, and the generic subclass adds a Data payload
 * of a reference type.
 */
using System;

namespace BranoZa.Models.Paging
{
    public class PagingResultDto<T> : PagingResultDto where T : class
    {
        public T Data { get; set; }
    }

    public class PagingResultDto
    {
        public int CurrentPage { get; set; }
        public int TotalCount { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Rounds up: 45 rows at 10 per page is 4.5, which gives 5. A PageSize of 0 throws
        /// DivideByZeroException from the decimal division.
        /// </summary>
        public int TotalPage => (int)Math.Ceiling((decimal)TotalCount / PageSize);
    }
}
