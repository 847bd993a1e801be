/*
 * Reloads every hall name and capacity from the SalonKayit table in the local SQLite file and
 * binds the result to the given grid.
 */
using DevExpress.XtraGrid;
using System;
using System.Data;
using System.Data.SQLite;

namespace OgrenciTakip.Helpers
{
    public class RefreshSalonVeri
    {
        public static void SalonVerileriniYenile(GridControl gridSalonAdlari)
        {
            var dbPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "OgrenciTakipData.db");
            using (var connection = new SQLiteConnection($"Data Source={dbPath};Version=3;"))
            {
                connection.Open();
                var query = "SELECT SalonAdi, Kapasite FROM SalonKayit";
                using (var adapter = new SQLiteDataAdapter(query, connection))
                {
                    var dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    // Each call binds a new DataTable, so the grid's previous rows are replaced
                    // rather than merged.
                    gridSalonAdlari.DataSource = dataTable;
                }
            }
        }
    }
}
