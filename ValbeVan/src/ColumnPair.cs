/*
 * Pairs each foreign-key column with the primary-key column it references. It renders the pairs as
 * SQL fragments for a query that aliases the referencing table as L and the referenced table as R.
 * The fragments cover the join condition, a filter that drops rows with null foreign-key values, a
 * quoted foreign-key column list, and an expression that concatenates foreign-key values into one
 * string. Every builder walks the list in order, so pair order decides column order in each
 * fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValbeVan
{
    /// <summary>
    /// PKColumn and FKColumn hold bare names; the builders add the double quotes and the L or R
    /// alias.
    /// </summary>
    public class ColumnPair
    {
        public String PKColumn { get; set; }
        public String FKColumn { get; set; }

        private ColumnPair() { }
        
        public static ColumnPair Create(string pkColumn, string fkColumn)
        {
            ColumnPair result = new ColumnPair()
            {
                PKColumn = pkColumn,
                FKColumn = fkColumn,
            };
            return result;
        }
    }

    /// <summary>
    /// Adds no ordering or uniqueness rules of its own; an empty list makes every method return an
    /// empty string.
    /// </summary>
    public class ColumnPairList : List<ColumnPair>
    {
        public string GetFKConcat()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    // Same per-column form as ColumnList.GetConcat, but qualified with alias L so
                    // it reads the referencing table; foreign-key values 7 and null give '7',
                    // NULL.
                    sb.Append(" || ', ' || COALESCE('''' || L.\"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\"::STRING || '''', 'NULL')");
                }
                else
                {
                    sb.Append("COALESCE('''' || L.\"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\"::STRING || '''', 'NULL')");
                }
            }

            return sb.ToString();
        }

        // Returns a join criteria string to use in a SQL statement.
        //
        public string GetJoinCriteria()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    // Later pairs are joined with AND on a new indented line: pairs (CustId, Id)
                    // and (Region, Region) give L."CustId" = R."Id" followed by AND L."Region" =
                    // R."Region".
                    sb.Append("\r\n                        AND L.\"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\" = R.\"");
                    sb.Append(this[i].PKColumn);
                    sb.Append("\"");
                }
                else
                {
                    sb.Append("L.\"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\" = R.\"");
                    sb.Append(this[i].PKColumn);
                    sb.Append("\"");
                }
            }

            return sb.ToString();
        }

        public string GetIgnoreNullClause()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this.Count; i++)
            {
                // Every entry, the first included, starts with AND, so the result must be appended
                // after an existing condition rather than used as a whole WHERE clause.
                sb.Append("\r\n                    AND L.\"");
                sb.Append(this[i].FKColumn);
                sb.Append("\" IS NOT NULL");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Lists only the foreign-key names, quoted and without the L alias, for example "CustId",
        /// "Region".
        /// </summary>
        public string GetFKCSV()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(", \"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\"");
                }
                else
                {
                    sb.Append("\"");
                    sb.Append(this[i].FKColumn);
                    sb.Append("\"");
                }
            }

            return sb.ToString();
        }
    }
}
