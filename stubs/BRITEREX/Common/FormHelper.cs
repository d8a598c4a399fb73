// Stand-in for the host framework's form helper: design-mode test, basket-file readers
// (xls / xlsx / csv), DataTable-to-object mapping and XML (de)serialisation of settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using ExcelDataReader;

namespace BRITEREX.Common
{
    public static class FormHelper
    {
        /// <summary>True inside a forms designer (never in the running program).</summary>
        public static bool IsDesignMode()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }
            string process = Process.GetCurrentProcess().ProcessName;
            return process.Equals("devenv", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads every sheet of an .xls / .xlsx file into a table of the DataSet. Row headerRow
        /// gives the column names (empty or repeated names get Column{n}); rows above it are
        /// skipped; fully empty rows are dropped. Cells come as text.
        /// </summary>
        public static DataSet ImportDataSetFromExcel(string path, int headerRow)
        {
            DataSet result = new DataSet();
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable table = new DataTable(reader.Name);
                    int rowIndex = 0;
                    bool hasHeader = false;
                    while (reader.Read())
                    {
                        if (rowIndex++ < headerRow)
                        {
                            continue;
                        }
                        string[] cells = new string[reader.FieldCount];
                        for (int i = 0; i < cells.Length; i++)
                        {
                            cells[i] = CellText(reader.GetValue(i));
                        }
                        if (!hasHeader)
                        {
                            AddColumns(table, cells);
                            hasHeader = true;
                        }
                        else if (Array.Exists(cells, c => c.Length > 0))
                        {
                            AddRow(table, cells);
                        }
                    }
                    if (hasHeader)
                    {
                        result.Tables.Add(table);
                    }
                }
                while (reader.NextResult());
            }
            return result;
        }

        /// <summary>
        /// Reads a CSV file (UTF-8 with or without BOM, else GB18030) into a table whose columns
        /// are Column1..n; the header line comes back as the first row, as the callers expect.
        /// Quoted fields may hold commas, quotes ("") and line breaks.
        /// </summary>
        public static DataTable InportDataTableFormCsv(string path)
        {
            string text = ReadText(File.ReadAllBytes(path));
            List<string[]> rows = ParseCsv(text);
            DataTable table = new DataTable();
            int width = 0;
            foreach (string[] row in rows)
            {
                width = Math.Max(width, row.Length);
            }
            for (int i = 0; i < width; i++)
            {
                table.Columns.Add("Column" + (i + 1), typeof(string));
            }
            foreach (string[] row in rows)
            {
                AddRow(table, row);
            }
            return table;
        }

        /// <summary>
        /// One T per row: each column whose name is a writable property of T (any case) is
        /// converted to the property's type; empty cells leave the property at its default.
        /// </summary>
        public static List<T> ConvertFromDataTable<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            if (table == null)
            {
                return list;
            }
            Dictionary<DataColumn, PropertyInfo> map = new Dictionary<DataColumn, PropertyInfo>();
            foreach (DataColumn column in table.Columns)
            {
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                {
                    map[column] = property;
                }
            }
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (KeyValuePair<DataColumn, PropertyInfo> pair in map)
                {
                    object value = row[pair.Key];
                    if (value == null || value == DBNull.Value || (value is string && ((string)value).Length == 0 && pair.Value.PropertyType != typeof(string)))
                    {
                        continue;
                    }
                    Type target = Nullable.GetUnderlyingType(pair.Value.PropertyType) ?? pair.Value.PropertyType;
                    object converted = target.IsEnum
                        ? Enum.Parse(target, value.ToString(), true)
                        : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    pair.Value.SetValue(item, converted, null);
                }
                list.Add(item);
            }
            return list;
        }

        public static string ObjectSerializeXml<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T XmlDeserializeObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        private static string CellText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (value is double)
            {
                return ((double)value).ToString("0.##########", CultureInfo.InvariantCulture);
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        }

        private static void AddColumns(DataTable table, string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                if (name.Length == 0 || table.Columns.Contains(name))
                {
                    name = "Column" + (i + 1);
                }
                table.Columns.Add(name, typeof(string));
            }
        }

        private static void AddRow(DataTable table, string[] cells)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < cells.Length && i < table.Columns.Count; i++)
            {
                row[i] = cells[i];
            }
            table.Rows.Add(row);
        }

        private static string ReadText(byte[] bytes)
        {
            if (bytes.Length >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
            {
                return Encoding.UTF8.GetString(bytes, 3, bytes.Length - 3);
            }
            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding("GB18030").GetString(bytes);
            }
        }

        private static List<string[]> ParseCsv(string text)
        {
            List<string[]> rows = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString().Trim());
                    field.Length = 0;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    fields.Add(field.ToString().Trim());
                    field.Length = 0;
                    EndLine(rows, fields);
                }
                else
                {
                    field.Append(c);
                }
            }
            if (field.Length > 0 || fields.Count > 0)
            {
                fields.Add(field.ToString().Trim());
                EndLine(rows, fields);
            }
            return rows;
        }

        private static void EndLine(List<string[]> rows, List<string> fields)
        {
            if (fields.Exists(f => f.Length > 0))
            {
                rows.Add(fields.ToArray());
            }
            fields.Clear();
        }
    }
}
