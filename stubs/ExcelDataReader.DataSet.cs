// Stand-in for the ExcelDataReader.DataSet package (not served by any registry; the ExcelDataReader
// package it extends is): AsDataSet reads every sheet of the served reader into a DataTable named
// after the sheet, columns by cell index.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        /// <summary>When true the first row of a sheet gives the column names instead of data.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration)
        {
            DataSet dataSet = new DataSet();
            reader.Reset();
            do
            {
                ExcelDataTableConfiguration tableConfig = configuration?.ConfigureDataTable?.Invoke(reader);
                bool headerRow = tableConfig != null && tableConfig.UseHeaderRow;
                DataTable table = new DataTable(reader.Name);

                while (reader.Read())
                {
                    for (int i = table.Columns.Count; i < reader.FieldCount; i++)
                    {
                        string name = headerRow ? Convert.ToString(reader.GetValue(i)) : "";
                        table.Columns.Add(name.Length > 0 && !table.Columns.Contains(name) ? name : "Column" + i, typeof(object));
                    }
                    if (headerRow)
                    {
                        headerRow = false;
                        continue;
                    }
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());
            return dataSet;
        }
    }
}
