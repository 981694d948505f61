/*
 * Holds one SQL predicate as column, operator and condition text, plus AND and NOT flags, and
 * renders it for the WHERE and HAVING clauses of MNTSQLStatement. The DateTime and Guid
 * constructors format and quote their value, while the string constructor stores the condition as
 * given. GetCondition puts an AND or OR connector in front, and the statement asks for it on every
 * condition except the first.
 */
using System;
using System.Globalization;

namespace RalreTec
{
    public class MNTSQLCondition
    {
        public string Column { get; set; }
        public string Operator { get; set; }
        public string Condition { get; set; }
        public bool AND { get; set; }
        public bool NOT { get; set; }

        /// <summary>
        /// The condition is stored exactly as passed, so quoting literals is up to the caller, for
        /// example "'abc'" rather than "abc".
        /// </summary>
        public MNTSQLCondition(string strColumn, string strOperator, string strCondition, bool bAND = true, bool bNOT = false)
        {
            Column = strColumn;
            Operator = strOperator;
            Condition = strCondition;
            AND = bAND;
            NOT = bNOT;
        }

        public MNTSQLCondition(string strColumn, string strOperator, DateTime dtCondition, bool bAND = true, bool bNOT = false, bool bUTC = true)
        {
            string TIMESTAMP_FORMAT = "yyyy-MM-ddTHH:mm:ss.fff";

            Column = strColumn;
            Operator = strOperator;
            // The timestamp is formatted with milliseconds in the invariant culture and wrapped in
            // single quotes. With bUTC the value is first converted by ToUniversalTime, which
            // treats an Unspecified kind as local time.
            Condition = string.Format("'{0}'", (bUTC ? dtCondition.ToUniversalTime().ToString(TIMESTAMP_FORMAT, CultureInfo.InvariantCulture) : dtCondition.ToString(TIMESTAMP_FORMAT, CultureInfo.InvariantCulture)));
            AND = bAND;
            NOT = bNOT;
        }

        public MNTSQLCondition(string strColumn, string strOperator, Guid gCondition, bool bAND = true, bool bNOT = false)
        {
            Column = strColumn;
            Operator = strOperator;
            // Format "B" puts the Guid in braces, and single quotes are wrapped around that.
            Condition = string.Format("'{0}'", gCondition.ToString("B"));
            AND = bAND;
            NOT = bNOT;
        }

        /// <summary>
        /// Joins the non-empty parts in the order NOT, column, operator, condition; each part is
        /// followed by a space, and an extra space comes before each later part. With NOT set and
        /// parts Qty, &gt;, 5 the result is "NOT  Qty  &gt;  5 ". If every part is empty the result
        /// is an empty string.
        /// </summary>
        public override string ToString()
        {
            string strCondition = "";

            if (NOT)
            {
                strCondition = "NOT ";
            }

            if (!string.IsNullOrEmpty(Column))
            {
                if (!string.IsNullOrEmpty(strCondition))
                {
                    strCondition += " ";
                }
                strCondition += (Column + " ");
            }

            if (!string.IsNullOrEmpty(Operator))
            {
                if (!string.IsNullOrEmpty(strCondition))
                {
                    strCondition += " ";
                }
                strCondition += (Operator + " ");
            }

            if (!string.IsNullOrEmpty(Condition))
            {
                if (!string.IsNullOrEmpty(strCondition))
                {
                    strCondition += " ";
                }
                strCondition += (Condition + " ");
            }

            return strCondition;
        }

        /// <summary>
        /// With bIncludeAND the AND flag picks the connector: true prefixes "AND " and false
        /// prefixes "OR ". Without it the flag is ignored.
        /// </summary>
        public string GetCondition(bool bIncludeAND = true)
        {
            string strCondition = ToString();

            if (bIncludeAND)
            {
                strCondition = strCondition.Insert(0, AND ? "AND " : "OR ");
            }

            return strCondition;
        }
    }
}
