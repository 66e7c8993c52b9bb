using System;

namespace valvanor.asset
{
    /// <summary>
    /// Binds a field of a row class to a spreadsheet column by its letter ("A", "B", ... "AA"); the
    /// default value stands where the cell is empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SpreadSheetColumnAttribute : Attribute
    {
        public readonly string column;
        public readonly object defaultValue;

        public SpreadSheetColumnAttribute(string column)
        {
            this.column = column;
        }

        public SpreadSheetColumnAttribute(string column, object defaultValue)
        {
            this.column = column;
            this.defaultValue = defaultValue;
        }
    }
}
