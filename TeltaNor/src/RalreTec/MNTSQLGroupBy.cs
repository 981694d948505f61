/*
 * Wraps one GROUP BY column and renders it with a trailing space so MNTSQLStatement can join it.
 */
namespace RalreTec
{
    public class MNTSQLGroupBy
    {
        public string Column { get; set; }

        public MNTSQLGroupBy(string strColumn)
        {
            Column = strColumn;
        }

        public override string ToString()
        {
            return (Column + " ");
        }
    }
}
