using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace ScreenControl
{
    /// <summary>
    /// The vendor protocol table, kept in ClientProtocol.xml beside the program. A row's fields are
    /// the key ("vendor-type"), the matrix type, the vendor, the nine command boxes, the digit
    /// format and the protocol kind (1 string, 2 HEX).
    /// </summary>
    public static class AccessFunction
    {
        private static readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientProtocol.xml");

        private static DataTable Load()
        {
            DataTable table = new DataTable();
            table.ReadXml(filePath);
            return table;
        }

        /// <summary>
        /// The rows whose key equals key.
        /// </summary>
        public static DataTable GetClientProtocol(string key)
        {
            DataTable table = Load();
            DataTable rows = table.Clone();
            foreach (DataRow row in table.Rows)
            {
                if ((string)row[0] == key)
                {
                    rows.ImportRow(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// The vendors that have a protocol for this matrix type, in the order they were added.
        /// </summary>
        public static List<string> GetClientName(string matrixType)
        {
            List<string> clients = new List<string>();
            foreach (DataRow row in Load().Rows)
            {
                if ((string)row[1] == matrixType)
                {
                    clients.Add((string)row[2]);
                }
            }
            return clients;
        }

        public static void InsertClientProtocol(string[] pid)
        {
            DataTable table = Load();
            table.Rows.Add(pid);
            table.WriteXml(filePath, XmlWriteMode.WriteSchema);
        }

        public static void DeleteClientProtocol(string key)
        {
            DataTable table = Load();
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if ((string)table.Rows[i][0] == key)
                {
                    table.Rows.RemoveAt(i);
                }
            }
            table.WriteXml(filePath, XmlWriteMode.WriteSchema);
        }
    }
}
