namespace BrileNex.ITax0910.Services
{
    internal partial class SrvITaxDb
    {
        /// <summary>
        /// Session key of the requests that the other year's server makes (migration, last year's
        /// details): they come with no session of this server, so the session manager finds none.
        /// </summary>
        internal const long Invalid_SiblingYear = -1L;
    }
}
