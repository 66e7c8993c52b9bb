using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace valvanor.asset
{
    /// <summary>
    /// A sheet read from CSV bytes (comma separated, double quotes around a cell holding commas,
    /// quotes or line breaks, a doubled quote inside for a quote). Columns are named by letter, rows
    /// are counted from 0 (GetRows) or from 1 (the *1 methods, as a spreadsheet shows them). The
    /// first row is the header.
    /// </summary>
    public class SpreadSheet
    {
        private readonly List<string[]> rows;
        public SpreadSheetSourceType sourceType;
        /// <summary>
        /// Empty rows are skipped instead of ending the table.
        /// </summary>
        public bool allowNullRow;
        /// <summary>
        /// Cells are trimmed of surrounding white space.
        /// </summary>
        public bool trimSpace;

        public SpreadSheet(byte[] bytes) : this(bytes, Encoding.UTF8, SpreadSheetSourceType.TABLE)
        {
        }

        public SpreadSheet(UnityEngine.TextAsset asset) : this(asset.bytes)
        {
        }

        public SpreadSheet(UnityEngine.TextAsset asset, Encoding encoding, SpreadSheetSourceType sourceType) : this(asset.bytes, encoding, sourceType)
        {
        }

        public SpreadSheet(byte[] bytes, Encoding encoding, SpreadSheetSourceType sourceType)
        {
            this.sourceType = sourceType;
            string text = bytes == null ? string.Empty : encoding.GetString(bytes);
            if (text.Length > 0 && text[0] == '\uFEFF')
            {
                text = text.Substring(1);
            }
            rows = Parse(text);
        }

        public int RowCount
        {
            get { return rows.Count; }
        }

        /// <summary>
        /// The column's index: A is 0, Z is 25, AA is 26.
        /// </summary>
        public static int ColumnIndex(string column)
        {
            int index = 0;
            foreach (char c in column.ToUpperInvariant())
            {
                index = index * 26 + (c - 'A' + 1);
            }
            return index - 1;
        }

        static List<string[]> Parse(string text)
        {
            List<string[]> result = new List<string[]>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            bool any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            cell.Append('"');
                            i++;
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        cell.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                    any = true;
                }
                else if (c == ',')
                {
                    row.Add(cell.ToString());
                    cell.Length = 0;
                    any = true;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    row.Add(cell.ToString());
                    cell.Length = 0;
                    result.Add(row.ToArray());
                    row.Clear();
                    any = false;
                }
                else
                {
                    cell.Append(c);
                    any = true;
                }
            }
            if (any || cell.Length > 0)
            {
                row.Add(cell.ToString());
                result.Add(row.ToArray());
            }
            return result;
        }

        string Cell(int row0, int col)
        {
            if (row0 < 0 || row0 >= rows.Count)
            {
                return null;
            }
            string[] r = rows[row0];
            if (col < 0 || col >= r.Length)
            {
                return null;
            }
            return trimSpace ? r[col].Trim() : r[col];
        }

        bool IsEmptyRow(int row0)
        {
            foreach (string s in rows[row0])
            {
                if (s.Trim().Length > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The cell's text ("" when beyond the sheet), row counted from 1.
        /// </summary>
        public string GetString1(int row1, string column)
        {
            return Cell(row1 - 1, ColumnIndex(column)) ?? string.Empty;
        }

        /// <summary>
        /// Whether the cell holds any text but blanks, row counted from 1.
        /// </summary>
        public bool HasCellValue1(int row1, string column)
        {
            return GetString1(row1, column).Trim().Length > 0;
        }

        public int GetInt1(int row1, string column)
        {
            return (int)Convert(GetString1(row1, column), typeof(int), 0);
        }

        /// <summary>
        /// The first row, from row1 on (counted from 1), whose cell in the column is the value; 0
        /// when none is.
        /// </summary>
        public int FindRow1(string column, string value, int row1)
        {
            int col = ColumnIndex(column);
            for (int r = Math.Max(row1, 1) - 1; r < rows.Count; r++)
            {
                string s = Cell(r, col);
                if (s != null && s.Trim() == value)
                {
                    return r + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// The rows below the header, read into objects.
        /// </summary>
        public List<R> GetRows<R>() where R : new()
        {
            return GetRows<R>(1);
        }

        /// <summary>
        /// The rows from row0 (counted from 0) on, each read into an object through its
        /// SpreadSheetColumn fields, up to the first empty row or, with allowNullRow, to the end.
        /// </summary>
        public List<R> GetRows<R>(int row0) where R : new()
        {
            return GetRows<R>(row0, -1);
        }

        /// <summary>
        /// As GetRows(row0), at most count rows; a negative count reads them all.
        /// </summary>
        public List<R> GetRows<R>(int row0, int count) where R : new()
        {
            List<KeyValuePair<MemberInfo, SpreadSheetColumnAttribute>> members = Columns(typeof(R));
            List<R> result = new List<R>();
            for (int r = Math.Max(row0, 0); r < rows.Count && (count < 0 || result.Count < count); r++)
            {
                if (IsEmptyRow(r))
                {
                    if (allowNullRow)
                    {
                        continue;
                    }
                    break;
                }
                object row = new R();
                foreach (KeyValuePair<MemberInfo, SpreadSheetColumnAttribute> m in members)
                {
                    string text = Cell(r, ColumnIndex(m.Value.column));
                    FieldInfo f = m.Key as FieldInfo;
                    if (f != null)
                    {
                        f.SetValue(row, Convert(text, f.FieldType, m.Value.defaultValue));
                    }
                    else
                    {
                        PropertyInfo p = (PropertyInfo)m.Key;
                        p.SetValue(row, Convert(text, p.PropertyType, m.Value.defaultValue), null);
                    }
                }
                result.Add((R)row);
            }
            return result;
        }

        static List<KeyValuePair<MemberInfo, SpreadSheetColumnAttribute>> Columns(Type type)
        {
            List<KeyValuePair<MemberInfo, SpreadSheetColumnAttribute>> list = new List<KeyValuePair<MemberInfo, SpreadSheetColumnAttribute>>();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MemberInfo m in t.GetMembers(flags | BindingFlags.DeclaredOnly))
                {
                    if (m is FieldInfo || (m is PropertyInfo && ((PropertyInfo)m).CanWrite))
                    {
                        SpreadSheetColumnAttribute a = (SpreadSheetColumnAttribute)Attribute.GetCustomAttribute(m, typeof(SpreadSheetColumnAttribute));
                        if (a != null)
                        {
                            list.Add(new KeyValuePair<MemberInfo, SpreadSheetColumnAttribute>(m, a));
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The cell's text as the field's type; an empty cell gives the column's default (or the
        /// type's). Numbers are read in the invariant culture, booleans from true/false, 1/0, y/n,
        /// enums by name in any case.
        /// </summary>
        public static object Convert(string text, Type type, object defaultValue)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                if (defaultValue != null)
                {
                    return type.IsInstanceOfType(defaultValue) ? defaultValue : Convert(defaultValue.ToString(), type, null);
                }
                if (type == typeof(string))
                {
                    return text == null ? null : string.Empty;
                }
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return text;
            }
            string s = text.Trim();
            if (type.IsEnum)
            {
                return Enum.Parse(type, s, true);
            }
            if (type == typeof(bool))
            {
                switch (s.ToLowerInvariant())
                {
                    case "1":
                    case "y":
                    case "yes":
                    case "o":
                    case "true":
                        return true;
                    default:
                        return false;
                }
            }
            if (type == typeof(int))
            {
                return (int)double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (type == typeof(long))
            {
                return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
            }
            if (type == typeof(float))
            {
                return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (type == typeof(double))
            {
                return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (type.IsArray && type.GetElementType() == typeof(string))
            {
                return s.Split(',');
            }
            return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }
    }
}
