namespace io.zaldatec.common.Model
{
    /// <summary>
    /// Paging information of a list.
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(PagingJsonConverter))]
    public class Paging
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Paging" /> class.
        /// </summary>
        /// <param name="page">Current page number</param>
        /// <param name="perPage">Current page size (number of entries in this page)</param>
        /// <param name="pageCount">Total number of pages</param>
        /// <param name="totalCount">Total number of entries across all pages</param>
        public Paging(int page, int perPage, int pageCount, long totalCount)
        {
            Page = page;
            PerPage = perPage;
            PageCount = pageCount;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Current page number
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// Current page size (number of entries in this page)
        /// </summary>
        public int PerPage { get; set; }

        /// <summary>
        /// Total number of pages
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// Total number of entries across all pages
        /// </summary>
        public long TotalCount { get; set; }
    }
}
