/*
 * Assembles a SELECT statement as text from lists of columns, function parameters, WHERE and
 * HAVING conditions, GROUP BY and ORDER BY entries, query options and a FOR suffix. Callers fill
 * the lists through the Add methods, which append in call order. ToString then concatenates the
 * clause builders in a fixed order: SELECT, FROM, WHERE, GROUP BY, HAVING, ORDER BY, OPTION, FOR.
 * Each builder returns an empty string when it has nothing to render, so unused clauses drop out.
 * Text values are inserted as given; the DateTime and Guid overloads only format and quote their
 * value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RalreTec
{
    public class MNTSQLStatement
    {
        /// <summary>
        /// View renders "FROM name", and Func renders "FROM name(parameters)" with the parameter
        /// list inside the parentheses.
        /// </summary>
        public enum enSqlType
        {
            eSqlType_View,
            eSqlType_Func
        }

        protected List<string> m_listColumn;
        protected List<string> m_listParameter;
        protected List<MNTSQLCondition> m_listWhere;
        protected List<MNTSQLOrderBy> m_listOrderBy;
        protected List<MNTSQLGroupBy> m_listGroupBy;
        protected List<MNTSQLCondition> m_listHaving;
        protected List<string> m_listOption;
        public enSqlType SqlType { get; set; }
        public string ObjectID { get; set; }
        /// <summary>
        /// Raw text placed after FOR at the very end of the statement; null or empty leaves the
        /// clause out.
        /// </summary>
        public string FOR { get; set; }

        /// <summary>
        /// The statement starts with one column, "*" by default. Passing null or empty starts it
        /// with none, and then a column must be added before ToString yields a SELECT clause.
        /// </summary>
        public MNTSQLStatement(string strObjectID, enSqlType eSqlType = enSqlType.eSqlType_View, string strColumn = "*")
        {
            m_listColumn = new List<string>();
            m_listParameter = new List<string>();
            m_listWhere = new List<MNTSQLCondition>();
            m_listOrderBy = new List<MNTSQLOrderBy>();
            m_listGroupBy = new List<MNTSQLGroupBy>();
            m_listHaving = new List<MNTSQLCondition>();
            m_listOption = new List<string>();

            ObjectID = strObjectID;
            SqlType = eSqlType;

            if (!string.IsNullOrEmpty(strColumn))
                m_listColumn.Add(strColumn);
        }

        public void ClearColumns()
        {
            m_listColumn.Clear();
        }

        public void ClearParameters()
        {
            m_listParameter.Clear();
        }

        public void ClearWhere()
        {
            m_listWhere.Clear();
        }

        public void ClearOrderBy()
        {
            m_listOrderBy.Clear();
        }

        public void ClearGroupBy()
        {
            m_listGroupBy.Clear();
        }

        public void ClearHaving()
        {
            m_listHaving.Clear();
        }

        public void ClearFOR()
        {
            FOR = "";
        }

        public void ClearOption()
        {
            m_listOption.Clear();
        }

        /// <summary>
        /// Empties every list and FOR but keeps ObjectID and SqlType. Afterwards the SELECT clause
        /// stays empty, without even the default "*", until AddColumn is called.
        /// </summary>
        public void Clear()
        {
            ClearColumns();
            ClearParameters();
            ClearWhere();
            ClearOrderBy();
            ClearGroupBy();
            ClearHaving();
            ClearFOR();
            ClearOption();
        }

        /// <summary>
        /// Columns are written as given, so an expression with an alias such as "COUNT(*) AS n"
        /// works. Null or empty input is ignored.
        /// </summary>
        public void AddColumn(string strColumn)
        {
            if (!string.IsNullOrEmpty(strColumn))
            {
                m_listColumn.Add(strColumn);
            }
        }

        public void AddParameter(string strParameter)
        {
            if (!string.IsNullOrEmpty(strParameter))
            {
                m_listParameter.Add(strParameter);
            }
        }

        /// <summary>
        /// Quotes the timestamp the same way MNTSQLCondition does, converting to UTC first unless
        /// bUTC is false. Parameters only appear in the output when SqlType is Func.
        /// </summary>
        public void AddParameter(DateTime dtParameter, bool bUTC = true)
        {
            string TIMESTAMP_FORMAT = "yyyy-MM-ddTHH:mm:ss.fff";

            m_listParameter.Add(string.Format("'{0}'", (bUTC ? dtParameter.ToUniversalTime().ToString(TIMESTAMP_FORMAT, CultureInfo.InvariantCulture) : dtParameter.ToString(TIMESTAMP_FORMAT, CultureInfo.InvariantCulture))));
        }

        public void AddParameter(Guid gParameter)
        {
            m_listParameter.Add(string.Format("'{0}'", gParameter.ToString("B")));
        }

        /// <summary>
        /// Each WHERE overload wraps its arguments in an MNTSQLCondition. The bAND flag of the
        /// first condition added has no effect, because no connector is placed before it.
        /// </summary>
        public void AddWhere(string strColumn, string strOperator, string strCondition, bool bAND = true, bool bNOT = false)
        {
            m_listWhere.Add(new MNTSQLCondition(strColumn, strOperator, strCondition, bAND, bNOT));
        }

        public void AddWhere(string strColumn, string strOperator, DateTime dtCondition, bool bAND = true, bool bNOT = false, bool bUTC = true)
        {
            m_listWhere.Add(new MNTSQLCondition(strColumn, strOperator, dtCondition, bAND, bNOT, bUTC));
        }

        public void AddWhere(string strColumn, string strOperator, Guid gCondition, bool bAND = true, bool bNOT = false)
        {
            m_listWhere.Add(new MNTSQLCondition(strColumn, strOperator, gCondition, bAND, bNOT));
        }

        /// <summary>
        /// bDirection true means ascending.
        /// </summary>
        public void AddOrderBy(string strColumn, bool bDirection = true)
        {
            m_listOrderBy.Add(new MNTSQLOrderBy(strColumn, bDirection));
        }

        public void AddGroupBy(string strColumn)
        {
            m_listGroupBy.Add(new MNTSQLGroupBy(strColumn));
        }

        public void AddHaving(string strColumn, string strOperator, string strCondition, bool bAND = true, bool bNOT = false)
        {
            m_listHaving.Add(new MNTSQLCondition(strColumn, strOperator, strCondition, bAND, bNOT));
        }

        public void AddHaving(string strColumn, string strOperator, DateTime dtCondition, bool bAND = true, bool bNOT = false, bool bUTC = true)
        {
            m_listHaving.Add(new MNTSQLCondition(strColumn, strOperator, dtCondition, bAND, bNOT, bUTC));
        }

        public void AddHaving(string strColumn, string strOperator, Guid gCondition, bool bAND = true, bool bNOT = false)
        {
            m_listHaving.Add(new MNTSQLCondition(strColumn, strOperator, gCondition, bAND, bNOT));
        }

        /// <summary>
        /// All options are joined with commas inside a single OPTION (...) clause.
        /// </summary>
        public void AddOption(string strOption)
        {
            if (!string.IsNullOrEmpty(strOption))
            {
                m_listOption.Add(strOption);
            }
        }

        /// <summary>
        /// For example, a View on Orders with the default column, AddWhere("Id", "=", "5") and
        /// AddOrderBy("Name", false) renders SELECT * FROM Orders WHERE Id = 5 ORDER BY Name DESC.
        /// The output has extra spaces between tokens, which SQL ignores.
        /// </summary>
        public override string ToString()
        {
            return     ToString_Select() + 
                       ToString_From() + 
                       ToString_Where() + 
                       ToString_GroupBy() + 
                       ToString_Having() + 
                       ToString_OrderBy() + 
                       ToString_Options() +
                       ToString_FOR();
        }

        protected string ToString_Select()
        {
            string strSelect = "";

            // Columns are separated by commas, each followed by a space; an empty list leaves out
            // the SELECT keyword as well.
            foreach (var strColumn in m_listColumn)
            {
                if (!string.IsNullOrEmpty(strColumn))
                {
                    if (!string.IsNullOrEmpty(strSelect))
                    {
                        strSelect += ", ";
                    }
                    strSelect += (strColumn + " ");
                }
            }

            if (!string.IsNullOrEmpty(strSelect))
            {
                strSelect = strSelect.Insert(0, "SELECT ");
            }

            return strSelect;
        }

        protected string ToString_From()
        {
            string strFrom = "";

            // Without an ObjectID no FROM clause is emitted, and the parameter list is dropped
            // with it.
            if (!string.IsNullOrEmpty(ObjectID))
            {
                switch(SqlType)
                {
                    case enSqlType.eSqlType_View:
                    {
                        strFrom = "FROM " + ObjectID + " ";
                        break;
                    }
                    case enSqlType.eSqlType_Func:
                    {
                        // This is the only place parameters are rendered, so with SqlType View
                        // they are stored but never appear.
                        strFrom = "FROM " + ObjectID + "(" + ToString_Parameters() + ") ";
                        break;
                    }
                }
            }

            return strFrom;
        }

        protected string ToString_Parameters()
        {
            string strAllParameters = "";

            foreach (var strPara in m_listParameter)
            {
                if (!string.IsNullOrEmpty(strPara))
                {
                    if (!string.IsNullOrEmpty(strAllParameters))
                    {
                        strAllParameters += ", ";
                    }

                    strAllParameters += (strPara + " ");
                }
            }

            return strAllParameters;
        }

        protected string ToString_Where()
        {
            string strWhere = "";

            foreach (var clsCondition in m_listWhere)
            {
                if (clsCondition != null)
                {
                    // A connector is requested only once strWhere holds text, so the first
                    // condition renders bare and each later one gets AND or OR. No parentheses are
                    // added, so "A = 1 AND B = 2 OR C = 3" follows SQL precedence, with AND
                    // binding before OR.
                    string strCondition = clsCondition.GetCondition(!string.IsNullOrEmpty(strWhere));

                    if (!string.IsNullOrEmpty(strCondition))
                    {
                        strWhere += (strCondition + " ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = strWhere.Insert(0, "WHERE ");
            }

            return strWhere;
        }

        protected string ToString_OrderBy()
        {
            string strOrderBy = "";

            foreach (var clsOrder in m_listOrderBy)
            {
                if (clsOrder != null)
                {
                    // Entries whose column is empty render as empty strings and are skipped
                    // without leaving a stray comma.
                    string strOrder = clsOrder.ToString();

                    if (!string.IsNullOrEmpty(strOrder))
                    {
                        if (!string.IsNullOrEmpty(strOrderBy))
                        {
                            strOrderBy += ", ";
                        }
                        strOrderBy += (strOrder + " ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(strOrderBy))
            {
                strOrderBy = strOrderBy.Insert(0, "ORDER BY ");
            }

            return strOrderBy;
        }

        protected string ToString_GroupBy()
        {
            string strGroupBy = "";

            foreach (var clsGroup in m_listGroupBy)
            {
                if (clsGroup != null)
                {
                    string strGroup = clsGroup.ToString();

                    if (!string.IsNullOrEmpty(strGroup))
                    {
                        if (!string.IsNullOrEmpty(strGroupBy))
                        {
                            strGroupBy += ", ";
                        }
                        strGroupBy += (strGroup + " ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(strGroupBy))
            {
                strGroupBy = strGroupBy.Insert(0, "GROUP BY ");
            }

            return strGroupBy;
        }

        protected string ToString_Having()
        {
            string strHaving = "";

            foreach (var clsCondition in m_listHaving)
            {
                if (clsCondition != null)
                {
                    // The same connector rule as WHERE applies: no AND or OR comes before the
                    // first HAVING condition.
                    string strCondition = clsCondition.GetCondition(!string.IsNullOrEmpty(strHaving));

                    if (!string.IsNullOrEmpty(strCondition))
                    {
                        strHaving += (strCondition + " ");
                    }
                }
            }

            if (!string.IsNullOrEmpty(strHaving))
            {
                strHaving = strHaving.Insert(0, "HAVING ");
            }

            return strHaving;
        }

        protected string ToString_Options()
        {
            string strAllOptions = "";

            foreach (var strOption in m_listOption)
            {
                if (!string.IsNullOrEmpty(strOption))
                {
                    if (!string.IsNullOrEmpty(strAllOptions))
                    {
                        strAllOptions += ", ";
                    }
                    // Unlike the other lists, options get no trailing space, so the options "a"
                    // and "b" yield "OPTION (a, b) ".
                    strAllOptions += strOption;
                }
            }

            if (!string.IsNullOrEmpty(strAllOptions))
            {
                strAllOptions = strAllOptions.Insert(0, "OPTION (");
                strAllOptions += ") ";
            }

            return strAllOptions;
        }

        protected string ToString_FOR()
        {
            string strFOR = "";

            // ClearFOR sets an empty string, which this check treats the same as null.
            if (!string.IsNullOrEmpty(FOR))
            {
                strFOR = "FOR " + FOR + " ";
            }

            return strFOR;
        }
    }
}
