/*
 * Handles a change of selection in either of two draft hall combo boxes. Each handler first
 * rejects picking the same hall in both boxes. It then filters the exam student list down to the
 * chosen hall and copies those students into new objects. Finally it reads the hall's capacity
 * from the SQLite database and passes the students and the capacity to the caller's display
 * callback. The two handlers mirror each other and differ only in which box they read and clear,
 * and which callback they call.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace OgrenciTakip.Helpers
{
    public class ManuelDegisim
    {
        /// <summary>
        /// Opens its own connection for each call and returns the Kapasite of the SalonKayit row
        /// whose SalonAdi matches. It returns 0 when no row matches or the value is NULL. If
        /// several rows share the name, ExecuteScalar takes the first row's value.
        /// </summary>
        private static int GetSalonKapasitesi(string salonAdi)
        {
            var dbPath = System.IO.Path.Combine(Application.StartupPath, "Data", "OgrenciTakipData.db");
            int kapasite = 0;
            using (var connection = new SQLiteConnection($"Data Source={dbPath};Version=3;"))
            {
                connection.Open();
                var query = "SELECT Kapasite FROM SalonKayit WHERE SalonAdi = @SalonAdi";
                using (var command = new SQLiteCommand(query, connection))
                {
                    // The hall name is bound as a parameter, so quotes in a name cannot change the
                    // query text.
                    command.Parameters.AddWithValue("@SalonAdi", salonAdi);

                    var result = command.ExecuteScalar();
                    if (result != null && result != DBNull.Value)
                    {
                        kapasite = Convert.ToInt32(result);
                    }
                }
            }
            return kapasite;
        }

        public static void TaslakSalon1Degisti(ComboBoxEdit cmbTaslakSalonAdi, ComboBoxEdit cmbTaslakSalonAdi2, List<SinavDagitimEkrani.SinavOgrenci> sinavOgrenciListesiYeni, Action<List<SinavDagitimEkrani.SinavOgrenci>, int> DisplayStudentsInTable)
        {


            // Salon kontrolü: İlk comboboxta ve ikincide aynı değer olmamalı
            if (cmbTaslakSalonAdi2.Text == cmbTaslakSalonAdi.Text)
            {
                MessageBox.Show("Zaten bu salon adını seçtiniz. Farklı salon seçiniz.");
                // Only this box is cleared; the other box keeps its selection.
                cmbTaslakSalonAdi.EditValue = null;
                return;
            }

            // EditValue can be null here, and then the filter below keeps only students whose
            // SalonAdi is null.
            string selectedSalon = cmbTaslakSalonAdi.EditValue?.ToString();

            var ogrencilerSinavOgrenci = sinavOgrenciListesiYeni
                .Where(s => s.SalonAdi == selectedSalon)
                .ToList();

            // The callback receives copies, so changes made to them in the table leave the entries
            // in sinavOgrenciListesiYeni untouched. Only the listed properties are carried over.
            var ogrenciler = ogrencilerSinavOgrenci
                .Select(s => new SinavDagitimEkrani.SinavOgrenci
                {
                    Adi = s.Adi,
                    Soyadi = s.Soyadi,
                    Sinifi = s.Sinifi,
                    Subesi = s.Subesi,
                    SalonAdi = s.SalonAdi,
                    Cinsiyeti = s.Cinsiyeti,
                    Id = s.Id,
                    SiraNo = s.SiraNo,
                    Ders = s.Ders,
                    Numarasi = s.Numarasi
                })
                .ToList();

            // An unknown hall gives capacity 0, which is passed on unchanged to the display
            // callback.
            int selectedSalonKapasite = GetSalonKapasitesi(selectedSalon);
            DisplayStudentsInTable(ogrenciler, selectedSalonKapasite);
        }


        public static void TaslakSalon2Degisti(ComboBoxEdit cmbTaslakSalonAdi, ComboBoxEdit cmbTaslakSalonAdi2, List<SinavDagitimEkrani.SinavOgrenci> sinavOgrenciListesiYeni, Action<List<SinavDagitimEkrani.SinavOgrenci>, int> DisplayStudentsInTable2)
        {


            // Salon kontrolü: İlk comboboxta ve ikincide aynı değer olmamalı
            if (cmbTaslakSalonAdi.Text == cmbTaslakSalonAdi2.Text)
            {
                MessageBox.Show("Zaten bu salon adını seçtiniz. Farklı salon seçiniz.");
                // This mirrors the first handler, but the second box is cleared here.
                cmbTaslakSalonAdi2.EditValue = null;
                return;
            }

            string selectedSalon = cmbTaslakSalonAdi2.EditValue?.ToString();


            var ogrencilerSinavOgrenci2 = sinavOgrenciListesiYeni
                .Where(s => s.SalonAdi == selectedSalon)
                .ToList();

            var ogrenciler2 = ogrencilerSinavOgrenci2
                .Select(s => new SinavDagitimEkrani.SinavOgrenci
                {
                    Adi = s.Adi,
                    Soyadi = s.Soyadi,
                    Sinifi = s.Sinifi,
                    Subesi = s.Subesi,
                    SalonAdi = s.SalonAdi,
                    Cinsiyeti = s.Cinsiyeti,
                    Id = s.Id,
                    SiraNo = s.SiraNo,
                    Ders = s.Ders,
                    Numarasi = s.Numarasi
                })
                .ToList();

            int selectedSalonKapasite = GetSalonKapasitesi(selectedSalon);
            DisplayStudentsInTable2(ogrenciler2, selectedSalonKapasite);
        }
    }
}
