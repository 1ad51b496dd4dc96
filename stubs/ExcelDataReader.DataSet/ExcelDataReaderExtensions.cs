// Stand-in of the ExcelDataReader.DataSet package (not served here), written for this project:
// AsDataSet() only, one DataTable per sheet, one DataRow per sheet row, cell values as read.
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader)
        {
            var result = new DataSet();
            do
            {
                var table = new DataTable(reader.Name);
                for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add("Column" + i, typeof(object));
                while (reader.Read())
                {
                    var values = new object[table.Columns.Count];
                    for (int i = 0; i < values.Length && i < reader.FieldCount; i++) values[i] = reader.GetValue(i);
                    table.Rows.Add(values);
                }
                result.Tables.Add(table);
            } while (reader.NextResult());
            return result;
        }
    }
}
