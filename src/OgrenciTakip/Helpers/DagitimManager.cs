/*
 * Seats exam students into the selected rooms and gives those rooms supervisors, working a
 * DevExpress form through the controls and callbacks it is given. DagitimYapAsync loads the rooms
 * through a delegate and copies the students. It then picks a strategy from the radio group and
 * check boxes, optionally fills in supervisors first, runs one placement routine, and finishes
 * with a pass that moves same-grade desk neighbours apart. The placement routines write SalonAdi,
 * SiraNo and Gozetmen onto each student. They share two lists: the caller's student list, which
 * several of them clear and refill, and the result list, which ends up bound to the grid and
 * copied back into the caller's list. Progress goes to the bar item as a percentage between
 * placements.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static OgrenciTakip.SinavDagitimEkrani;

namespace OgrenciTakip.Helpers
{
    /// <summary>
    /// Besides the result list, the class keeps only references to the form's controls and lists;
    /// each run mutates the given Room objects and the caller's student list.
    /// </summary>
    public class DagitimManager
    {
        private readonly BarEditItem progressBar;
        private readonly RadioGroup radioCinsiyet;
        /// <summary>
        /// Supervisor auto-assignment runs only while chkGozetmen is unchecked. In the mixed mode,
        /// chkFarkliSinif and chkSinifDagitim choose the routine, and chkFarkliSinif takes
        /// priority.
        /// </summary>
        private readonly CheckEdit chkFarkliSinif, chkSinifDagitim, chkGozetmen, chkArdisikSirala;
        private readonly LabelControl labelControl3, labelControl4;
        private readonly GridControl gridControl;
        private readonly GridView gridView3, gridViewSalon;
        /// <summary>
        /// Shown only in the capacity label after a run; placement is limited by each room's
        /// Kapasite, not by this total.
        /// </summary>
        private readonly double selectedCapacityTotal;
        /// <summary>
        /// The caller's own list, held by reference: several routines clear and refill it, and at
        /// the end of a run it is overwritten with the result.
        /// </summary>
        private readonly List<SinavOgrenci> sinavOgrenciListesi;
        /// <summary>
        /// Result of the latest run: created fresh at the start of DagitimYapAsync, bound to the
        /// grid and returned by GetSonListe. It is null until the first run.
        /// </summary>
        private List<SinavOgrenci> sinavOgrenciListesiYeni;
        /// <summary>
        /// Pool of names drawn from for rooms that get no supervisor from the grid or from their
        /// own Gozetmen.
        /// </summary>
        private readonly List<string> gozetmenListesi;
        private readonly Func<List<string>> getSelectedRoomNames;
        private readonly Func<SQLiteConnection, List<string>, List<Room>> getSelectedRooms;
        private readonly Action getSalonAdi, istatistikGetir;
        private readonly SimpleButton btnKaydet, btnIptal;

        /// <summary>
        /// Every argument is stored by reference and nothing is copied, so changes to the lists or
        /// controls on either side are seen by the other.
        /// </summary>
        public DagitimManager(
            BarEditItem barItem, GridControl grid, GridView view3, GridView salonView, RadioGroup radio,
            CheckEdit farkliSinif, CheckEdit sinifDagitim, CheckEdit gozetmen, CheckEdit ardisikSirala,
            LabelControl lbl3, LabelControl lbl4, double kapasiteToplam, List<SinavOgrenci> ogrenciListesi,
            List<string> gozetmenler, Func<List<string>> getSelectedRoomNamesFunc,
            Func<SQLiteConnection, List<string>, List<Room>> getSelectedRoomsFunc,
            Action getSalonAdiFunc, Action istatistikGetirFunc, SimpleButton kaydetButton, SimpleButton iptalButton)
        {
            progressBar          = barItem;
            gridControl          = grid;
            gridView3            = view3;
            gridViewSalon        = salonView;
            radioCinsiyet        = radio;
            chkFarkliSinif       = farkliSinif;
            chkSinifDagitim      = sinifDagitim;
            chkGozetmen          = gozetmen;
            chkArdisikSirala     = ardisikSirala;
            labelControl3        = lbl3;
            labelControl4        = lbl4;
            selectedCapacityTotal = kapasiteToplam;
            sinavOgrenciListesi  = ogrenciListesi;
            gozetmenListesi      = gozetmenler;
            getSelectedRoomNames = getSelectedRoomNamesFunc;
            getSelectedRooms     = getSelectedRoomsFunc;
            getSalonAdi          = getSalonAdiFunc;
            istatistikGetir      = istatistikGetirFunc;
            btnKaydet            = kaydetButton;
            btnIptal             = iptalButton;
        }

        /// <summary>
        /// Values match the RadioGroup's SelectedIndex, which DagitimYapAsync compares against them
        /// to pick the seating strategy.
        /// </summary>
        public enum SeatingMode
        {
            SeparateGenders = 0,
            PairByGender    = 1,
            MixByGrade      = 2,
        }

        // =========================================================================
        // ============================ Ana metot ==================================
        // =========================================================================

        public async Task DagitimYapAsync()
        {
            progressBar.EditValue = 0;
            progressBar.Visibility = BarItemVisibility.Always;
            // A new list each run, so a result obtained earlier through GetSonListe is not changed
            // by this run.
            sinavOgrenciListesiYeni = new List<SinavOgrenci>();

            // gridView3 only gates the run; the students themselves come from sinavOgrenciListesi.
            if (gridView3.RowCount < 1)
            {
                MessageBox.Show("Lütfen dağıtım yapacağınız öğrencileri seçiniz.");
                return;
            }

            // The database sits in a Data folder beside the executable. The connection only loads
            // the selected rooms and is disposed when the method returns, early returns included.
            string dbPath = Path.Combine(Application.StartupPath, "Data", "OgrenciTakipData.db");
            using SQLiteConnection connection = new SQLiteConnection($@"Data Source={dbPath};Version=3;");
            connection.Open();

            var selectedRoomNames = getSelectedRoomNames();
            var selectedRooms     = getSelectedRooms(connection, selectedRoomNames);

            if (selectedRooms.Count == 0)
            {
                MessageBox.Show("Lütfen Salon seçiniz.");
                return;
            }

            var uniqueClassSections = sinavOgrenciListesi
                .Select(s => $"{s.Sinifi}{s.Subesi}")
                .Distinct()
                .ToList();

            // Every student passes this filter, because the section set is built from the same
            // list. The result is a fresh copy of each entry carrying only these seven properties,
            // so placement fields start unset and the originals are not touched.
            var uniqueStudents = sinavOgrenciListesi
                .Where(student => uniqueClassSections.Contains($"{student.Sinifi}{student.Subesi}"))
                .Select(student => new SinavOgrenci
                {
                    Sinifi    = student.Sinifi,
                    Subesi    = student.Subesi,
                    Ders      = student.Ders,
                    Adi       = student.Adi,
                    Soyadi    = student.Soyadi,
                    Numarasi  = student.Numarasi,
                    Cinsiyeti = student.Cinsiyeti
                })
                .ToList();

            var uniqueGrades = uniqueStudents
                .Select(s => s.Sinifi)
                .Distinct()
                .OrderBy(s => s)
                .ToList();

            var orderedStudents = new List<SinavOgrenci>();
            // Save and cancel become usable once rooms and students have passed the checks above.
            btnIptal.Enabled  = true;
            btnKaydet.Enabled = true;

            if (radioCinsiyet.SelectedIndex == (int)SeatingMode.SeparateGenders) // Cinsiyete göre ayrı salon
            {
                // Rooms are split by list order with integer division, so girls get the smaller
                // half: 5 rooms give 2 to girls and 3 to boys, and a single room gives girls none.
                int femaleCount   = selectedRooms.Count / 2;
                var femaleRooms   = selectedRooms.Take(femaleCount).ToList();
                var maleRooms     = selectedRooms.Skip(femaleCount).ToList();
                // Only the exact values "Kız" and "Erkek" are matched; a student with any other
                // value lands in neither list and is not seated in this mode or the next.
                var females       = uniqueStudents.Where(s => s.Cinsiyeti == "Kız").ToList();
                var males         = uniqueStudents.Where(s => s.Cinsiyeti == "Erkek").ToList();

                // Supervisors are set on the Room objects before seating, because each routine
                // copies room.Gozetmen onto a student at the moment it is placed.
                if (!chkGozetmen.Checked) AssignGozetmenler(selectedRooms);

                // Each call returns the shared sinavOgrenciListesi, and the next call clears it,
                // so AddRange copies the girls' placements out before the boys' call starts. The
                // two calls split the bar into 0–50 and 50–100.
                sinavOgrenciListesiYeni.AddRange(await AssignProportionallyAndAvoidAdjacencyAsync(femaleRooms, females, progressWeight: 50, progressOffset: 0));
                sinavOgrenciListesiYeni.AddRange(await AssignProportionallyAndAvoidAdjacencyAsync(maleRooms,   males,   progressWeight: 50, progressOffset: 50));
            }
            else if (radioCinsiyet.SelectedIndex == (int)SeatingMode.PairByGender) // Erkek-Kız sırayla
            {
                var girls  = uniqueStudents.Where(s => s.Cinsiyeti == "Kız").ToList();
                var boys   = uniqueStudents.Where(s => s.Cinsiyeti == "Erkek").ToList();

                if (!chkGozetmen.Checked) AssignGozetmenler(selectedRooms);

                sinavOgrenciListesiYeni.AddRange(await AssignByGenderPairsAsync(selectedRooms, girls, boys));
            }
            else // Karışık sıra
            {
                // Only MixByGrade fills orderedStudents. Any other index reaching this branch leaves
                // the working list empty.
                if (radioCinsiyet.SelectedIndex == (int)SeatingMode.MixByGrade)
                    orderedStudents.AddRange(uniqueStudents.OrderBy(_ => Guid.NewGuid()));

                // The shuffled copies replace the caller's list here, because the routines below
                // read their input from sinavOgrenciListesi.
                sinavOgrenciListesi.Clear();
                sinavOgrenciListesi.AddRange(orderedStudents);

                if (!chkGozetmen.Checked) AssignGozetmenler(selectedRooms);

                // That routine refills sinavOgrenciListesi, so its content is copied into the
                // result here; the class routine writes the result list itself.
                if (chkFarkliSinif.Checked)
                {
                    await AssignDifferentClassAsync(selectedRooms);
                    sinavOgrenciListesiYeni.AddRange(sinavOgrenciListesi);
                }
                else if (chkSinifDagitim.Checked)       // Sınıfa göre
                    await AssignByClassAsync(selectedRooms);
                else
                    sinavOgrenciListesiYeni.AddRange(
                        await AssignProportionallyAndAvoidAdjacencyAsync(selectedRooms, sinavOgrenciListesi,
                                                                         progressWeight: 100, progressOffset: 0));
            }
            // Runs for every mode and works on the result list in place, changing seat numbers and
            // reordering it before it is bound.
            OptimizeAdjacentSameGrade(sinavOgrenciListesiYeni, selectedRooms);

            progressBar.EditValue = 100;

            // The grid shows the result list itself, and the caller's list receives the same
            // student objects, so an edit to a student is seen through both.
            gridControl.DataSource = sinavOgrenciListesiYeni;
            sinavOgrenciListesi.Clear();
            sinavOgrenciListesi.AddRange(sinavOgrenciListesiYeni);
            getSalonAdi();
            istatistikGetir();
            MessageBox.Show("Dağıtım işlemi başarılı. Dağıtım listesini kontrol edebilirsiniz.",
                "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);

            labelControl3.Text = $"Toplam Öğrenci Sayısı : {sinavOgrenciListesiYeni.Count}";
            labelControl4.Text = $"Kapasite : {selectedCapacityTotal}";
            progressBar.EditValue = 0;
        }

        // Farklı sınıf dağıtım

        private async Task AssignDifferentClassAsync(List<Room> rooms)
        {
            // The shuffle goes into a new list first, so clearing sinavOgrenciListesi on the next
            // line does not lose the input.
            var shuffled = sinavOgrenciListesi.OrderBy(_ => Guid.NewGuid()).ToList();
            // Remaining seats per room, keyed by name; ToDictionary throws if two selected rooms
            // share a SalonAdi.
            var roomCapacities = rooms.ToDictionary(r => r.SalonAdi, r => r.Kapasite);
            sinavOgrenciListesi.Clear();

            foreach (var student in shuffled)
            {
                // The section code is grade and branch run together. The room test strips hyphens
                // and looks for the code as a substring of the room name, so a "9" + "B" student
                // skips both "9-B" and "19-B".
                string ogrenciSinifi = $"{student.Sinifi}{student.Subesi}";

                // Öğrencinin kendi sınıfı olmayan ve boş yeri kalan salonlar
                var candidateRooms = rooms
                    .Where(r => !r.SalonAdi.Replace("-", "").Contains(ogrenciSinifi.Replace("-", ""))
                                && roomCapacities[r.SalonAdi] > 0)
                    .ToList();

                if (!candidateRooms.Any())
                {
                    // This fallback ignores the own-class rule and takes the room with the most
                    // seats left. It is null only when every room is full, and then the remaining
                    // students are left out with a warning.
                    var fallback = rooms.Where(r => roomCapacities[r.SalonAdi] > 0).OrderByDescending(r => roomCapacities[r.SalonAdi]).FirstOrDefault();
                    // Students after the break are neither seated nor in sinavOgrenciListesi, so
                    // they drop out of the final list.
                    if (fallback == null) { MessageBox.Show($"Salon kapasitesi yetersiz! {shuffled.Count - sinavOgrenciListesi.Count} öğrenci yerleştirilemedi."); break; }
                    candidateRooms.Add(fallback);
                }

                // Taking the room with the most free seats spreads students evenly: with rooms of
                // 30 and 20, the first 10 all go to the larger one, and after that the two
                // alternate. On a tie the earlier room wins, because OrderByDescending keeps input
                // order.
                var room = candidateRooms.OrderByDescending(r => roomCapacities[r.SalonAdi]).First();
                student.SalonAdi = room.SalonAdi;
                // Seats fill upward from 1: a 30-seat room with 30 left gives seat 1, and with 29
                // left gives seat 2.
                student.SiraNo   = room.Kapasite - roomCapacities[room.SalonAdi] + 1;
                student.Gozetmen = room.Gozetmen;

                roomCapacities[room.SalonAdi]--;
                sinavOgrenciListesi.Add(student);

                // The short delay yields between students so the progress bar can repaint, at a
                // cost of 5 ms per student.
                await Task.Delay(5);
                progressBar.EditValue = (int)((double)sinavOgrenciListesi.Count / shuffled.Count * 100);
            }
        }

        // Sınıf sırasıyla dağıtım

        private async Task AssignByClassAsync(List<Room> rooms)
        {
            // One group per section code; each group is later matched to exactly one room.
            var grouped = sinavOgrenciListesi
                                 .GroupBy(s => $"{s.Sinifi}{s.Subesi}")
                                 .ToDictionary(g => g.Key, g => g.ToList());
            sinavOgrenciListesiYeni.Clear();

            foreach (var kvp in grouped)
            {
                string sinifKodu = kvp.Key;
                // Here a class goes to the room whose name, hyphens aside, is its code, so "1A"
                // does not take room "11-A".
                var room = rooms.FirstOrDefault(r =>
                               r.SalonAdi.Replace("-", "") == sinifKodu.Replace("-", ""));
                // A class with no matching room is skipped after a message, and its students are
                // left out of the result.
                if (room == null) { MessageBox.Show($"{sinifKodu} sınıfı için uygun salon bulunamadı!"); continue; }

                // Order inside the room is random, and seat numbers run from 1 without gaps.
                var students = kvp.Value.OrderBy(_ => Guid.NewGuid()).ToList();
                int siraNo = 1;
                foreach (var student in students)
                {
                    // Once the room is full, the rest of that class is left out after one message;
                    // other classes go on.
                    if (siraNo > room.Kapasite)
                    {
                        MessageBox.Show($"{sinifKodu} sınıfı için salon kapasitesi ({room.Kapasite}) yetersiz!");
                        break;
                    }
                    student.SalonAdi  = room.SalonAdi;
                    student.SiraNo    = siraNo++;
                    student.Gozetmen  = room.Gozetmen;
                    sinavOgrenciListesiYeni.Add(student);
                    // Progress is the placed count over the whole input, so it stays below 100
                    // when students are left out.
                    await Task.Delay(5);
                    progressBar.EditValue = (int)((double)sinavOgrenciListesiYeni.Count
                                                  / sinavOgrenciListesi.Count * 100);
                }
            }
        }

        // =========================================================================
        // ============================  atamalar  =================================
        // =========================================================================

        /// <summary>İsteğe bağlı gözetmen atama; liste yetersizse “GÖZETMEN YOK”.</summary>
        private void AssignGozetmenler(List<Room> rooms)
        {
            // Rooms with a null name are excluded from both loops, so their supervisor is left
            // unchanged.
            var supervisorRooms = rooms.Where(r => r.SalonAdi != null).ToList();

            // HashSet ile kullanılan gözetmenleri takip edelim
            var usedGozetmenler = new HashSet<string>();

            // Grid’deki gözetmenleri haritala
            Dictionary<string, string> gridGozetmenMap = new();
            // When a room appears more than once in the grid, the last row with a non-blank
            // supervisor wins; rows with a blank room or supervisor are ignored.
            for (int i = 0; i < gridViewSalon.RowCount; i++)
            {
                string salonAdi = gridViewSalon.GetRowCellValue(i, "SalonAdi")?.ToString();
                string gozetmen = gridViewSalon.GetRowCellValue(i, "GozetmenAdi")?.ToString();
                if (!string.IsNullOrWhiteSpace(salonAdi) && !string.IsNullOrWhiteSpace(gozetmen))
                {
                    gridGozetmenMap[salonAdi] = gozetmen;
                }
            }

            // Önce zaten atanmış olanlara dokunmadan yerleştir
            foreach (var room in supervisorRooms)
            {
                // A supervisor from the grid overrides one already on the Room; otherwise an
                // existing one is kept. Either way the name is marked used, so the pool below does
                // not hand it out again.
                if (gridGozetmenMap.ContainsKey(room.SalonAdi))
                {
                    string gorevli = gridGozetmenMap[room.SalonAdi];
                    room.Gozetmen = gorevli;
                    usedGozetmenler.Add(gorevli);
                }
                else if (!string.IsNullOrWhiteSpace(room.Gozetmen))
                    usedGozetmenler.Add(room.Gozetmen);
            }

            // The notice depends only on the grid; rooms that already had a Gozetmen still keep
            // it.
            if (gridGozetmenMap.Count == 0)
            {
                MessageBox.Show("Gözetmen seçmediniz. Gözetmenler, program tarafından seçilecektir.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Gözetmeni atanmamışlara atama yapalım
            var unassignedGozetmenler = gozetmenListesi
                .Where(g => !usedGozetmenler.Contains(g))
                .OrderBy(_ => Guid.NewGuid()) // Tesadüfi dağıtmak için
                .ToList();

            // Rooms still without a supervisor take names from the shuffled leftover pool in turn,
            // and once the pool runs out they get the "GÖZETMEN YOK" marker. Example: three rooms,
            // the first set from the grid to X and the other two blank, with pool [X, Y]. The pool
            // leaves [Y], so the second room gets Y and the third gets the marker.
            int index = 0;
            foreach (var room in supervisorRooms.Where(r => string.IsNullOrWhiteSpace(r.Gozetmen)))
            {
                room.Gozetmen = index < unassignedGozetmenler.Count
                    ? unassignedGozetmenler[index++]
                    : "GÖZETMEN YOK";
            }
        }


        /// <summary>Cinsiyete göre tam kapasite, komşular farklı sınıf.</summary>
        private async Task<List<SinavOgrenci>> AssignByGenderPairsAsync(List<Room> rooms, List<SinavOgrenci> femaleStudents, List<SinavOgrenci> maleStudents)
        {
            var orderedStudents = new List<SinavOgrenci>();
            var warnings = new HashSet<string>();

            // One shuffled queue per grade for each gender, so choosing a grade and dequeuing
            // yields a random student of that grade.
            var femalePiles = femaleStudents
                .GroupBy(s => s.Sinifi)
                .ToDictionary(
                    g => g.Key,
                    g => new Queue<SinavOgrenci>(g.OrderBy(_ => Guid.NewGuid()))
                );

            var malePiles = maleStudents
                .GroupBy(s => s.Sinifi)
                .ToDictionary(
                    g => g.Key,
                    g => new Queue<SinavOgrenci>(g.OrderBy(_ => Guid.NewGuid()))
                );

            int total = femaleStudents.Count + maleStudents.Count;
            int done = 0;

            foreach (var room in rooms)
            {
                // lastGrade and lastGender reset per room, so a room's first seat has no neighbour
                // to avoid.
                int capacity = room.Kapasite;
                int seatIndex = 1;
                int? lastGrade = null;
                string lastGender = null;

                while (seatIndex <= capacity)
                {
                    SinavOgrenci seat = null;
                    string gender = null;
                    int? selectedGrade = null;

                    // Odd seats open a desk pair and choose its gender, and even seats repeat that
                    // gender when they can, so seats 1–2, 3–4 and so on are normally one gender
                    // each.
                    if (seatIndex % 2 == 1)
                    {
                        bool canUseFemale = femalePiles.Values.Any(q => q.Count > 0);
                        bool canUseMale = malePiles.Values.Any(q => q.Count > 0);

                        // With no student left of either gender this room ends, and every later
                        // room then ends at its first seat.
                        if (!canUseFemale && !canUseMale) break;

                        int femaleCount = femalePiles.Values.Sum(q => q.Count);
                        int maleCount = malePiles.Values.Sum(q => q.Count);
                        // The gender with more students left is chosen, girls on a tie, so both
                        // sides run out at about the same time.
                        bool preferFemale = (canUseFemale && femaleCount >= maleCount) || !canUseMale;

                        var selectedDict = preferFemale ? femalePiles : malePiles;
                        gender = preferFemale ? "Kız" : "Erkek";

                        // lastGrade is the previous seat's grade even across desk pairs, so grades
                        // alternate along the whole row. Example with girls only, 3 in grade 9 and
                        // 2 in grade 10: the seats get 9, 10, 9, 10, 9, since each step takes the
                        // largest queue that differs from the seat before.
                        var differentGradeOptions = selectedDict.Keys
                            .Where(g => selectedDict[g].Count > 0 && g != lastGrade)
                            .OrderByDescending(g => selectedDict[g].Count)
                            .ToList();

                        if (differentGradeOptions.Any())
                        {
                            selectedGrade = differentGradeOptions.First();
                            seat = selectedDict[selectedGrade.Value].Dequeue();
                        }
                        else
                        {
                            // Only one grade is left for this gender, so it may repeat the
                            // previous seat's grade; that case is recorded as a warning.
                            var fallbackOptions = selectedDict.Keys
                                .Where(g => selectedDict[g].Count > 0)
                                .OrderByDescending(g => selectedDict[g].Count)
                                .ToList();

                            if (fallbackOptions.Any())
                            {
                                selectedGrade = fallbackOptions.First();
                                seat = selectedDict[selectedGrade.Value].Dequeue();

                                if (lastGrade.HasValue && lastGrade == selectedGrade)
                                {
                                    warnings.Add($"Uyarı: {room.SalonAdi} - Sıra {seatIndex - 1} ve {seatIndex}: Aynı sınıf düzeyi ({selectedGrade}) yan yana oturtuldu.");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (lastGender != null)
                        {
                            gender = lastGender;
                            var preferredDict = lastGender == "Kız" ? femalePiles : malePiles;
                            var differentGradeOptions = preferredDict.Keys
                                .Where(g => preferredDict[g].Count > 0 && g != lastGrade)
                                .OrderByDescending(g => preferredDict[g].Count)
                                .ToList();

                            if (differentGradeOptions.Any())
                            {
                                selectedGrade = differentGradeOptions.First();
                                seat = preferredDict[selectedGrade.Value].Dequeue();
                            }
                            else
                            {
                                var fallbackOptions = preferredDict.Keys
                                    .Where(g => preferredDict[g].Count > 0)
                                    .OrderByDescending(g => preferredDict[g].Count)
                                    .ToList();

                                if (fallbackOptions.Any())
                                {
                                    selectedGrade = fallbackOptions.First();
                                    seat = preferredDict[selectedGrade.Value].Dequeue();

                                    if (lastGrade.HasValue && lastGrade == selectedGrade)
                                    {
                                        warnings.Add($"Uyarı: {room.SalonAdi} - Sıra {seatIndex - 1} ve {seatIndex}: Aynı sınıf düzeyi ({selectedGrade}) yan yana oturtuldu.");
                                    }
                                }
                                else
                                {
                                    // With this gender exhausted, the seat takes the other gender,
                                    // which breaks the one-gender pair. That is always warned of,
                                    // with a separate text when the grade also repeats.
                                    var otherDict = lastGender == "Kız" ? malePiles : femalePiles;
                                    gender = lastGender == "Kız" ? "Erkek" : "Kız";

                                    var otherDifferentGrade = otherDict.Keys
                                        .Where(g => otherDict[g].Count > 0 && g != lastGrade)
                                        .OrderByDescending(g => otherDict[g].Count)
                                        .ToList();

                                    if (otherDifferentGrade.Any())
                                    {
                                        selectedGrade = otherDifferentGrade.First();
                                        seat = otherDict[selectedGrade.Value].Dequeue();

                                        warnings.Add($"Uyarı: {room.SalonAdi} - Sıra {seatIndex - 1} ve {seatIndex}: Çift cinsiyet oturtuldu (öğrenci yetersizliği).");
                                    }
                                    else
                                    {
                                        var otherFallback = otherDict.Keys
                                            .Where(g => otherDict[g].Count > 0)
                                            .OrderByDescending(g => otherDict[g].Count)
                                            .ToList();

                                        if (otherFallback.Any())
                                        {
                                            selectedGrade = otherFallback.First();
                                            seat = otherDict[selectedGrade.Value].Dequeue();

                                            warnings.Add($"Uyarı: {room.SalonAdi} - Sıra {seatIndex - 1} ve {seatIndex}: Hem farklı cinsiyet hem aynı sınıf ({selectedGrade}) yan yana oturtuldu.");
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A null seat means no student remains at all, so this room ends with its
                    // remaining seats empty.
                    if (seat != null)
                    {
                        seat.SalonAdi = room.SalonAdi;
                        seat.SiraNo = seatIndex;
                        seat.Gozetmen = room.Gozetmen;

                        orderedStudents.Add(seat);
                        // Grade and gender are tracked only for placed students, so the next seat
                        // compares against its real neighbour.
                        lastGrade = selectedGrade;
                        lastGender = gender;

                        seatIndex++;
                        done++;
                        await Task.Delay(1);
                        progressBar.EditValue = (int)((double)done / total * 100);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Students left over when every seat is taken are not returned, so they are warned of.
            if (done < total) MessageBox.Show($"Salon kapasitesi yetersiz! {total - done} öğrenci yerleştirilemedi.");

            // The HashSet drops repeated texts. The message lists only the first ten the set
            // yields, followed by a count of the rest.
            if (warnings.Any())
            {
                string uyariMesaji = "Dağıtım tamamlandı, ancak bazı durumlarda kurallar ihlal edildi:\n\n" + string.Join("\n", warnings.Take(10));
                if (warnings.Count > 10) uyariMesaji += $"\n\n... ve {warnings.Count - 10} uyarı daha.";
                MessageBox.Show(uyariMesaji, "Dağıtım Uyarısı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Sorted by room name and then seat for display; the order of placement is not kept.
            return orderedStudents
                .OrderBy(s => s.SalonAdi)
                .ThenBy(s => s.SiraNo)
                .ToList();
        }

        // =========================================================================
        // ========================  ORTAK YARDIMCI METOT  =========================
        // =========================================================================

        private async Task<List<SinavOgrenci>> AssignProportionallyAndAvoidAdjacencyAsync(
            List<Room> rooms, List<SinavOgrenci> studentsToDistribute,
            int progressWeight = 100, int progressOffset = 0)
        {
            // Shuffling into a new list before the Clear below lets callers pass
            // sinavOgrenciListesi itself as the input.
            var ordered = studentsToDistribute.OrderBy(_ => Guid.NewGuid()).ToList();
            var roomCapacities = rooms.ToDictionary(r => r.SalonAdi, r => r.Kapasite);
            // The result is built in the shared field, and that same list is returned, so a caller
            // must copy it before calling again.
            sinavOgrenciListesi.Clear();

            //  ogrenciler sırayla tüketiliyor
            foreach (var student in ordered)
            {
                // Room choice works as in AssignDifferentClassAsync: rooms whose hyphen-free name
                // contains the section code are skipped, then the one with the most seats left is
                // taken.
                string studentClass = $"{student.Sinifi}{student.Subesi}";

                // Öğrenciyi yerleştirebileceğimiz salonlar o anda boş olanlar
                var fittingRooms = rooms
                    .Where(r => !r.SalonAdi.Replace("-", "").Contains(studentClass.Replace("-", ""))
                                && roomCapacities[r.SalonAdi] > 0)
                    .ToList();

                // Eğer yoksa, en büyük boş salonu seç (zorunlu yerleştirme)
                if (!fittingRooms.Any())
                {
                    // This fallback is null only when every room is full, and then the loop ends
                    // with a warning and the remaining students unplaced.
                    var fallback = rooms.Where(s => roomCapacities[s.SalonAdi] > 0).OrderByDescending(s => roomCapacities[s.SalonAdi]).FirstOrDefault();
                    if (fallback == null) { MessageBox.Show($"Salon kapasitesi yetersiz! {ordered.Count - sinavOgrenciListesi.Count} öğrenci yerleştirilemedi."); break; }
                    fittingRooms.Add(fallback);
                }

                // Hedef salon: kapasitesi en fazla olan
                var room = fittingRooms.OrderByDescending(r => roomCapacities[r.SalonAdi]).First();
                student.SalonAdi = room.SalonAdi;
                student.SiraNo = room.Kapasite - roomCapacities[room.SalonAdi] + 1;
                student.Gozetmen = room.Gozetmen;

                roomCapacities[room.SalonAdi]--;
                sinavOgrenciListesi.Add(student);

                await Task.Delay(5);
                // Progress maps into the caller's slice of the bar: with weight 50 and offset 50,
                // 30 of 60 students placed gives 50 + 25 = 75.
                progressBar.EditValue = progressOffset + (int)((double)sinavOgrenciListesi.Count / ordered.Count * progressWeight);
            }
            return sinavOgrenciListesi;

        }

        /// <summary>
        /// Returns the result list itself, not a copy. It is null before the first run and replaced
        /// at the start of each run.
        /// </summary>
        public List<SinavOgrenci> GetSonListe()
        {
            return sinavOgrenciListesiYeni;
        }

        // =========================================================================
        // ============================ Ek Optimizasyon ============================
        // =========================================================================



        /// <summary>
        /// Her salonun içinde, yan yana koltuklarda aynı sınıftan öğrencileri
        /// (ör. “3‑C” ile “3‑C”) mümkünse farklı sınıflarla yer değiştirerek ayırır.
        /// </summary>
        /// <param name="ogrenciListesi">Dağıtımı bitmiş tüm öğrenci listesi</param>
        /// <param name="rooms">Salonların listesi (kapasite bilmek için)</param>
        private void OptimizeAdjacentSameGrade(List<SinavOgrenci> ogrenciListesi, List<Room> rooms)
        {
            // Salon → koltuk → öğrenci
            Dictionary<string, List<SinavOgrenci>> roomMap = ogrenciListesi
                .GroupBy(s => s.SalonAdi)
                .ToDictionary(g => g.Key, g => g.ToList());

            // Capacities decide which seat numbers count as empty; a room that holds students but
            // is missing from this list is skipped.
            Dictionary<string, int> roomCapacityMap = rooms.ToDictionary(r => r.SalonAdi, r => r.Kapasite);

            int swapCount = 0;

            foreach (string salon in roomMap.Keys.ToList())
            {
                if (!roomCapacityMap.ContainsKey(salon)) continue;

                int cap = roomCapacityMap[salon];
                List<SinavOgrenci> studentsInRoom = roomMap[salon];

                // SiraNo → Öğrenci hızlı erişim
                Dictionary<int, SinavOgrenci> seatMap = new();
                foreach (var stu in studentsInRoom)
                {
                    // Maps seat number to student; if two students share a number, the later one
                    // hides the earlier.
                    seatMap[stu.SiraNo] = stu;
                }

                // Sırası verilmemiş koltuklar hangileri?
                List<int> emptySeats = new();
                for (int i = 1; i <= cap; i++)
                {
                    if (!seatMap.ContainsKey(i))
                    {
                        emptySeats.Add(i);
                    }
                }

                if (emptySeats.Count == 0) continue; // boş koltuk yoksa optimizasyon yapılamaz

                bool hasConflict = true;
                // Passes repeat while any move was made, capped at 50 so that moves which only
                // shift a clash elsewhere cannot loop forever.
                int maxIterations = 50;

                while (hasConflict && maxIterations > 0 && emptySeats.Count > 0)
                {
                    hasConflict = false;
                    maxIterations--;

                    // Desk pairs are seats (1,2), (3,4) and so on; with an odd capacity the last
                    // seat has no partner here. Only the grade (Sinifi) is compared, not the
                    // branch.
                    for (int seat = 1; seat < cap; seat += 2)
                    {
                        int current = seat;
                        int next = seat + 1;

                        if (!seatMap.ContainsKey(current) || !seatMap.ContainsKey(next)) continue;

                        var s1 = seatMap[current];
                        var s2 = seatMap[next];

                        if (s1.Sinifi != s2.Sinifi) continue;

                        if (emptySeats.Count == 0) break;

                        int? chosenSeat = null;

                        foreach (int candidateSeat in emptySeats)
                        {
                            // An empty seat qualifies if its partner is empty or holds another
                            // grade. With an odd capacity the last seat's partner is never in the
                            // map, so that seat always qualifies when empty.
                            int neighbor = (candidateSeat % 2 == 1) ? candidateSeat + 1 : candidateSeat - 1;

                            if (seatMap.ContainsKey(neighbor))
                            {
                                var neighborStudent = seatMap[neighbor];
                                if (neighborStudent.Sinifi != s2.Sinifi)
                                {
                                    chosenSeat = candidateSeat;
                                    break;
                                }
                            }
                            else
                            {
                                // Komşu koltuk boş, bu da OK
                                chosenSeat = candidateSeat;
                                break;
                            }
                        }

                        if (!chosenSeat.HasValue)
                        {
                            // Bütün boş koltuklar kötü seçeneklerse, yine de bir boş koltuk seçilsin
                            chosenSeat = emptySeats.First();
                        }

                        // Taşıma işlemi
                        int oldSeat = s2.SiraNo;
                        // The second student of the pair moves, and the seat it leaves becomes
                        // empty. The list is re-sorted so the lowest empty seat is tried first
                        // next time. Example: capacity 6 with seats 1–4 holding grades 9, 9, 10,
                        // 11. Seat 5 qualifies because seat 6 is empty, so the student at 2 moves
                        // to 5, and the next pass finds no clash.
                        s2.SiraNo = chosenSeat.Value;

                        seatMap.Remove(oldSeat);
                        seatMap[chosenSeat.Value] = s2;

                        emptySeats.Remove(chosenSeat.Value);
                        emptySeats.Add(oldSeat);
                        emptySeats.Sort();

                        hasConflict = true;
                        swapCount++;
                    }
                }
            }

            // Students were changed in place, and the list is reordered in place too, so the
            // caller's reference shows rooms and seats in order without being reassigned.
            if (swapCount > 0)
            {
                var updatedList = ogrenciListesi
                    .OrderBy(s => s.SalonAdi)
                    .ThenBy(s => s.SiraNo)
                    .ToList();

                ogrenciListesi.Clear();
                ogrenciListesi.AddRange(updatedList);
            }
        }


    }
}
