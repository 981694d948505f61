/*
 * Holds one ORDER BY column and its direction, rendered for MNTSQLStatement to join into its ORDER
 * BY clause.
 */
namespace RalreTec
{
    public class MNTSQLOrderBy
    {
        public string Column { get; set; }
        public bool Direction { get; set; }

        public MNTSQLOrderBy(string strColumn, bool bDirection = true)
        {
            Column = strColumn;
            Direction = bDirection;
        }

        /// <summary>
        /// Direction true renders ASC and false renders DESC, so "Name" with false gives "Name
        /// DESC ". An empty column yields an empty string, which the statement skips.
        /// </summary>
        public override string ToString()
        {
            string strOrderBy = "";

            if (!string.IsNullOrEmpty(Column))
            {
                strOrderBy += (Column + " ");
            }

            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strOrderBy += Direction ? " ASC " : " DESC ";
            }

            return strOrderBy;
        }
    }
}
