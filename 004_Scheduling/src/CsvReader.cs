/*
 * Reads a comma-separated file whose first line holds the column names. Names are upper-cased into
 * an index, so lookups by name ignore case. Each ReadRecord call replaces the current row. The
 * indexers, Fields and IsEmpty read that current row, so ReadRecord must succeed before any of
 * them is used.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Scheduling
{
    public class CsvReader : IDisposable
    {
        private TextReader reader;
        private List<string> fields;
        private Dictionary<string, int> columnIndex = new Dictionary<string, int>();
        private List<string> headers = new List<string>();

        public CsvReader(string path)
        {
            // FileShare.ReadWrite lets other processes keep writing the file while it is read.
            reader = new StreamReader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            ReadHeaders();
        }

        private void ReadHeaders()
        {
            List<string> names = CsvUtil.SplitFields(reader.ReadLine());
            for (int i = 0; i < names.Count; i++)
            {
                headers.Add(names[i]);
                // Dictionary.Add throws on a repeated header name, including names that differ
                // only in case.
                columnIndex.Add(names[i].ToUpper(), i);
            }
        }

        public IList<string> Headers
        {
            get { return headers.AsReadOnly(); }
        }

        public string this[int index]
        {
            get { return fields[index]; }
        }

        public string this[string column]
        {
            get { return fields[columnIndex[column.ToUpper()]]; }
        }

        public bool IsEmpty
        {
            get
            {
                // A row with no fields at all also counts as empty.
                foreach (var field in fields)
                {
                    if (field.Length > 0) return false;
                }
                return true;
            }
        }

        public List<string> Fields
        {
            get { return fields; }
        }

        public bool HasColumn(string column)
        {
            return columnIndex.ContainsKey(column.ToUpper());
        }

        public bool HasColumn(int column)
        {
            // Checks the header count, not the number of fields in the current row.
            return column < headers.Count;
        }

        public bool ReadRecord()
        {
            string line = reader.ReadLine();
            // At end of file the previous row stays current.
            if (line == null) return false;
            fields = CsvUtil.SplitFields(line);
            return true;
        }

        public void Dispose()
        {
            if (reader != null) reader.Close();
        }
    }
}
