/*
 * A DataGridView that loads a whole Excel worksheet through the ACE OLE DB provider and binds it
 * as its DataSource, with the first row used as column names (HDR=YES).
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SYVOVEL._03Zusatzklassen
{
    class ExcelDGV : DataGridView
    {
        public ExcelDGV()
        {
        }

        public void getExcelData(string file, string tabelle)
        {
            try
            {
                var connectionString =
                    "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="+file+";Extended Properties='Excel 8.0;HDR=YES;';";
                using (OleDbConnection cnn = new OleDbConnection(connectionString))
                {
                    // The sheet is addressed as [name$]; doubling any ] keeps the name inside the
                    // brackets, and a null name becomes an empty one.
                    OleDbCommand cmd = new OleDbCommand("Select * From ["+(tabelle ?? "").Replace("]", "]]")+"$]", cnn);
                    cnn.Open();

                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(cmd);
                    DataTable dataTable = new DataTable();

                    dataAdapter.Fill(dataTable);
                    DataSource = dataTable;
                }
                

            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and the grid keeps whatever data it
                // showed before.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
