/*
 * xUnit tests that call the library's public static methods on a two-record 4 x 3
 * analysed-precipitation file written for each test. They check the CSV files, folders and static
 * fields each call produces. The library keeps its state in static fields and a per-user folder,
 * so the constructor empties that folder and resets flags, counters and the error code. Dispose
 * restores the stop flag and block sizes that one test changes. Expected values come from
 * Grib2DecodeTests.Levels and its mirror Second through LevelValue, e.g. level 3 gives 10 and
 * level 0 gives -1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AMEDASGRIB2LIB;
using Grib2Tools;
using Xunit;

namespace HeavyRainCalculation.Tests
{
    /// <summary>The library's calls from a caller, on a decoded 4 x 3 grid of two records.</summary>
    public class Grib2LibraryTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "grib2lib_" + Guid.NewGuid().ToString("N"));
        private readonly string file;
        /// <summary>
        /// Maps levels 0-3 to 3-0, so the two records differ in every cell.
        /// </summary>
        private static readonly int[] Second = Grib2DecodeTests.Levels.Select(l => 3 - l).ToArray();

        public Grib2LibraryTests()
        {
            Directory.CreateDirectory(dir);
            file = Grib2DecodeTests.WriteAnal(dir, Grib2DecodeTests.Levels, Second);
            // The user folder is deleted and recreated, so files from earlier runs, such as the
            // saved category selection, are gone.
            string user = clsGRIBCore.Get_UserPath();
            if (Directory.Exists(user)) Directory.Delete(user, true);
            Directory.CreateDirectory(user);
            clsGrib2Control.GRIB2LOG_FLAG = false;
            clsParameterCategorys.SELECT_OUT = new[] { 1, 1 };
            // The calls under test read these flags and counters; several tests change them again
            // before later calls.
            clsGRIBCore.gSECTION4_MAXCnt = 1;
            clsGRIBCore.START_GRIB_FLAG = true;
            clsGRIBCore.START_GRIBTIME_FLAG = true;
            clsGRIBCore.FILE_WTITE_APPEND_FLAG = 0;
            clsGRIBCore.ERROR_CODE = 0;
        }

        public void Dispose()
        {
            clsGRIBCore.gEXEC_Stop_Flag = false;
            // Restores the block sizes that AreaRainfallFiles sets to 1.
            clsGRIBCore.gDIdoCnt = clsGRIBCore.gDKeidoCnt = 80;
            Directory.Delete(dir, true);
        }

        private string Out(string name)
        {
            return Path.Combine(dir, name);
        }

        private static double V(int[] levels, int row, int col)
        {
            // Row-major index into a 4-column grid, e.g. row 1, column 2 gives index 6.
            return Grib2DecodeTests.LevelValue(levels[row * 4 + col]);
        }

        // the values after the date and time columns of each line
        private static string[] Values(string path)
        {
            // Header lines start with a comma, so they and blank lines are dropped; the first two
            // columns, date and time, are cut off.
            return File.ReadAllLines(path).Where(l => l.Length > 0 && l[0] != ',').Select(l => string.Join(",", l.Split(',').Skip(2))).ToArray();
        }

        private static string F(double v)
        {
            // Default formatting, so the expected text is 10 for 10.0 and 0.5 for 0.5.
            return v.ToString();
        }

        [Fact]
        public void TimeSeriesByPointRowAndColumn()
        {
            // a latitude file left by an earlier run is started again, header first
            Directory.CreateDirectory(Path.Combine(clsGRIBCore.Get_UserPath(), "2020"));
            // The stale line holds four 9 values; the point file checked below has only the two
            // decoded records, and afterwards no CSV is left in the user folder.
            File.WriteAllText(Path.Combine(clsGRIBCore.Get_UserPath(), "2020", "2020_35_0000000.CSV"), "2020/07/04,00:00:00,9,9,9,9\r\n");
            clsGRIBCore.Core_Read_GRIB2_DataFileTM(file, Out(@"tm\out.CSV"), 9998, 0, 35.0, 135.0, 34.8, 135.3);
            string[] points = Directory.GetFiles(Out(@"tm\2020"));
            // One file per grid point: 4 columns x 3 rows.
            Assert.Equal(12, points.Length);
            // Point (35.0, 135.2) is row 0, column 2: level 2 gives 2 in the first record, and
            // level 1 gives 0.5 in the second.
            Assert.Equal(new[] { F(V(Grib2DecodeTests.Levels, 0, 2)), F(V(Second, 0, 2)) }, Values(Out(@"tm\2020\35_0000000x135_2000000.CSV")));
            Assert.Empty(Directory.GetFiles(clsGRIBCore.Get_UserPath(), "*.CSV", SearchOption.AllDirectories));

            // START_GRIB_FLAG is set again before each further call, as the constructor set it for
            // the first.
            clsGRIBCore.START_GRIB_FLAG = true;
            clsGRIBCore.Core_Read_GRIB2_DataFileTMIDO(file, Out(@"tmido\out.CSV"), 9998, 0, 35.0, 135.0, 34.8, 135.3);
            // Row 34.9 holds levels 0,3,3,3 in the first record and 3,0,0,0 in the second, so
            // -1,10,10,10 and 10,-1,-1,-1.
            Assert.Equal(new[] { "-1,10,10,10", "10,-1,-1,-1" }, Values(Out(@"tmido\2020\2020_34_9000000.CSV")));

            clsGRIBCore.START_GRIB_FLAG = true;
            clsGRIBCore.Core_Read_GRIB2_DataFileTMKEIDO(file, Out(@"tmkeido\out.CSV"), 9998, 0, 35.0, 135.0, 34.8, 135.3);
            // Column 135.1 holds levels 1,3,1 and then 2,0,2, so 0.5,10,0.5 and 2,-1,2.
            Assert.Equal(new[] { "0.5,10,0.5", "2,-1,2" }, Values(Out(@"tmkeido\2020\2020_135_1000000.CSV")));
        }

        [Theory]
        [InlineData(1, "7118,7118")]
        [InlineData(2, "711870,711870")]
        [InlineData(3, "71187090,71187091")]
        public void MeshOutputForTheCallersMeshes(int meshType, string firstCodes)
        {
            // The header's first codes follow meshType: 7118 for type 1, 711870 for type 2, and
            // 71187090, 71187091 for type 3.
            clsCommon.gLoad_MeshData1 = new[] { "7118" };
            clsCommon.gLoad_MeshData2 = new[] { "7118-70" };
            clsCommon.gLoad_MeshData3 = new[] { "7118-70-90", "7118-70-91" };

            clsGRIBCore.Core_Read_GRIB2_DataFileMESH(file, Out(@"mesh\out.CSV"), 9998, 0, 0, 0, 0, 0, meshType);

            string[] lines = File.ReadAllLines(Out(@"mesh\7118.CSV"));
            Assert.StartsWith(",," + firstCodes, lines[0]);
            // the grid's first row and column lie in the first 1 km cell of the national grid (48 N, 118 E)
            Assert.StartsWith(",,47.9958333", lines[1]);
            // 47.9958333 is 48 - 1/240, and 118.00625 and 118.01875 are 118 + 0.0125 * 0.5 and 118
            // + 0.0125 * 1.5: the centres of 1/120-degree rows and 0.0125-degree columns.
            Assert.StartsWith(",,118.0062500,118.0187500", lines[2]);
            // The first data line's first cell is Levels[0] (level 1 gives 0.5); the second line's
            // second cell is Second[1] (level 2 gives 2).
            Assert.Equal(F(V(Grib2DecodeTests.Levels, 0, 0)), Values(Out(@"mesh\7118.CSV"))[0].Split(',')[0]);
            Assert.Equal(F(V(Second, 0, 1)), Values(Out(@"mesh\7118.CSV"))[1].Split(',')[1]);
        }

        [Fact]
        public void MeshNotInTheCallersListIsNotWritten()
        {
            // With only 5339 listed, the grid's mesh 7118 is skipped.
            clsCommon.gLoad_MeshData1 = new[] { "5339" };
            clsGRIBCore.Core_Read_GRIB2_DataFileMESH(file, Out(@"mesh\out.CSV"), 9998, 0, 0, 0, 0, 0, 1);
            Assert.False(File.Exists(Out(@"mesh\7118.CSV")));
            // Row 0, column 0 of the grid converts to mesh 7118.
            Assert.Equal("7118", clsGRIBCore.Convert_Mesh1(0, 0));

            // 50 columns fill one 80-column block: no second block (7119) is written
            var w = new Grib2FileWriter { Ni = 50, Lo2 = 139.9 };
            w.AddLevelRecord(Enumerable.Repeat(1, 150).ToArray(), Grib2DecodeTests.LevelValues);
            w.Write(Out(Grib2DecodeTests.AnalName));
            clsCommon.gLoad_MeshData1 = new[] { "7118", "7119" };
            clsGRIBCore.Core_Read_GRIB2_DataFileMESH(Out(Grib2DecodeTests.AnalName), Out(@"wide\out.CSV"), 9998, 0, 0, 0, 0, 0, 1);
            Assert.True(File.Exists(Out(@"wide\7118.CSV")));
            Assert.False(File.Exists(Out(@"wide\7119.CSV")));
        }

        [Fact]
        public void GridCsvIsWrittenAndReadBack()
        {
            // With these arguments the box written next shows the first record's values.
            clsGRIBCore.Core_Read_GRIB2_DataFileA(file, Out("a.CSV"), 0, 1);
            Directory.CreateDirectory(Out("box"));
            clsGRIBCore.Core_FileWrite_GRIB_Data(Out(@"box\box.CSV"), 34.9, 135.1, 34.8, 135.3, 0);
            string[] box = File.ReadAllLines(Out(@"box\box.CSV")).Skip(7).Where(l => l != "").ToArray();
            // Box 34.9 to 34.8 by 135.1 to 135.3: Levels[5..7] = 3 give 10, and Levels[9..11] =
            // 1,1,0 give 0.5,0.5,-1.
            Assert.Equal(new[] { ",135.1000000,135.2000000,135.3000000", "34.9000000,10,10,10", "34.8000000,0.5,0.5,-1" }, box);

            // the whole grid, written and read back
            double[,] grid = (double[,])clsGRIBCore.gGrib_Data.Clone();
            clsGRIBCore.Core_FileWrite_GRIB_Data(Out(@"box\all.CSV"), 35.0, 135.0, 34.8, 135.3, 0);
            clsGRIBCore.Core_FileRead_CSV_Data(1, Out(@"box\all.CSV"), 1);
            Assert.Equal(0, clsGRIBCore.ERROR_CODE);
            // Equality with the clone shows the read puts the file's values into gGrib_Data
            // unchanged.
            Assert.Equal(grid, clsGRIBCore.gGrib_Data);
            Assert.Equal(34.8, clsGRIBCore.gIdo_XYData[2], 5);

            // the box's header counts its own rows and columns
            clsGRIBCore.Core_FileRead_CSV_Data(1, Out(@"box\box.CSV"), 0);
            Assert.Equal(2, clsGRIBCore.gIdo_Cnt);
            Assert.Equal(3, clsGRIBCore.gKeido_Cnt);

            // each re-cut is named after the time of its own CSV (03:00 UTC is 12:00 JST, then 13:00)
            File.WriteAllLines(Out("b.CSV"), File.ReadAllLines(Out("a.CSV")).Select((l, i) => i == 0 ? l.Replace(" 12:00:00", " 13:00:00") : l), System.Text.Encoding.UTF8);
            clsGRIBCore.gSECTION4_MAXCnt = 2;
            clsGRIBCore.Core_Read_CSV_DataFileS_OutType = 1;
            // The box corners fall between points, yet rows 34.9 and 34.8 and columns 135.1 to
            // 135.3 are cut, as in the box written above.
            clsGRIBCore.Core_Read_CSV_DataFileS(1, Out("a.CSV"), Out(@"csvs\out.CSV"), 1, 34.89, 135.11, 34.79, 135.31);
            clsGRIBCore.Core_Read_CSV_DataFileS(1, Out("b.CSV"), Out(@"csvs\out.CSV"), 1, 34.89, 135.11, 34.79, 135.31);
            Assert.Equal(0, clsGRIBCore.ERROR_CODE);
            string[] csvs = Directory.GetFiles(Out(@"csvs\2020"), "*.CSV", SearchOption.AllDirectories);
            // Output goes under csvs\2020\07\04; each name carries its own CSV's date and time and
            // the suffix _01.
            Assert.Equal(new[] { "20200704_120000_01.CSV", "20200704_130000_01.CSV" }, csvs.Select(Path.GetFileName).OrderBy(n => n));
            // 34.9000015 and 34.7999992 are 34.9 and 34.8 rounded to single precision and printed
            // to seven decimals.
            Assert.Equal(new[] { "34.9000015,10,10,10", "34.7999992,0.5,0.5,-1" }, File.ReadAllLines(Out(@"csvs\2020\07\04\20200704_120000_01.CSV")).Skip(8).ToArray());
        }

        [Fact]
        public void GridCsvToAMissingFolderFailsWithItsErrorCode()
        {
            clsGRIBCore.Core_Read_GRIB2_DataFileA(file, Out(@"nowhere\a.CSV"), 0, 1);
            // Each call reports its own code: 9070 for the grid CSV, 9230 for the box write, and
            // 9200 for a missing CSV to read.
            Assert.Equal(9070, clsGRIBCore.ERROR_CODE);
            clsGRIBCore.Core_FileWrite_GRIB_Data(Out(@"nowhere\box.CSV"), 34.9, 135.1, 34.8, 135.3, 0);
            Assert.Equal(9230, clsGRIBCore.ERROR_CODE);

            clsGRIBCore.Core_FileRead_CSV_Data(1, Out("missing.CSV"), 1);
            Assert.Equal(9200, clsGRIBCore.ERROR_CODE);
        }

        [Fact]
        public void AreaOutsideTheGridKeepsTheNearestCellAndAMissingFileFails()
        {
            // a box south-east of the grid: its edges stop at the last row and column
            clsGRIBCore.Core_Read_GRIB2_DataFileS(file, Out(@"se\area.CSV"), 0, 0, 34.5, 136.0, 34.0, 137.0);
            string csv = Directory.GetFiles(Out("se"), "*.CSV", SearchOption.AllDirectories).Single();
            string[] lines = File.ReadAllLines(csv);
            // Both corners lie south-east of the grid, so the cut keeps only the last cell, (34.8,
            // 135.3), whose level 0 is written as -1.
            Assert.Equal(new[] { ",135.3000000", "34.8000000,-1" }, lines.Skip(7).ToArray());
            // Both count lines report one point.
            Assert.Equal(new[] { "格子数  ,1", "格子数  ,1" }, new[] { lines[3], lines[6] });

            // Replacing 03 with 04 names hour 04, a file never written, so the call sets 9020.
            clsGRIBCore.Core_Read_GRIB2_DataFileS(Out(Grib2DecodeTests.AnalName.Replace("03", "04")), Out(@"se\none.CSV"), 0, 0, 35.0, 135.0, 34.8, 135.3);
            Assert.Equal(9020, clsGRIBCore.ERROR_CODE);
        }

        [Fact]
        public void AreaRainfallFiles()
        {
            clsGRIBCore.Core_Read_GRIB2_DataFileA(file, Out("a.CSV"), 0, 1);
            Directory.CreateDirectory(Out("aria2"));
            Assert.Equal(0, clsGRIBCore.Get_Aria_RainData2(Out(@"aria2\x.CSV"), 35.0, 135.0, 34.8, 135.3, 0));
            // The file is named after the box's north-west corner.
            string[] lines = File.ReadAllLines(Out(@"aria2\35.0000000_135.0000000.CSV"));
            // Columns after date and time run row by row, north first, four per row.
            Assert.StartsWith(",,35.0000000,35.0000000,35.0000000,35.0000000,34.9000000", lines[0]);
            // level 0 (no data) is left blank
            Assert.Equal(",10,10,10,0.5,0.5,0.5,", string.Join(",", lines[2].Split(',').Skip(6)));

            // block maxima (the default mode): the grid's maximum 10 reaches threshold 1, not 20
            File.WriteAllLines(Out("gemax.txt"), new[] { "1", "20" });
            Assert.Equal(0, clsGRIBCore.FileRead_GEMAX_Data(Out("gemax.txt")));
            clsGRIBCore.glblDateStStr = "2020/07/04";
            clsGRIBCore.glblDateEdStr = "2020/07/05";
            Directory.CreateDirectory(Out("aria4"));
            // One file per threshold, named from the start and end dates and the threshold.
            Assert.Equal(0, clsGRIBCore.Get_Aria_RainData4(Out(@"aria4\x.CSV"), 35.0, 135.0, 34.8, 135.3, 0));
            Assert.Equal(new[] { "2020_0704_0705_1.CSV", "2020_0704_0705_20.CSV" }, Directory.GetFiles(Out("aria4")).Select(Path.GetFileName).OrderBy(n => n));
            // The threshold 1 file ends with the maximum, 10, at 12:00 with two decimals; the
            // threshold 20 file gets no line for that day.
            Assert.Equal("2020/07/04,12:00:00,10.00", File.ReadAllLines(Out(@"aria4\2020_0704_0705_1.CSV")).Last());
            Assert.DoesNotContain(File.ReadAllLines(Out(@"aria4\2020_0704_0705_20.CSV")), l => l.StartsWith("2020/07/04"));

            // a stop ends the area files after the current block: blocks of one cell, one file
            clsGRIBCore.gDIdoCnt = clsGRIBCore.gDKeidoCnt = 1;
            // With 1 x 1 blocks and the stop flag already set, only one file is written.
            clsGRIBCore.gEXEC_Stop_Flag = true;
            Directory.CreateDirectory(Out("stop"));
            clsGRIBCore.Get_Aria_RainData2(Out(@"stop\x.CSV"), 35.0, 135.0, 34.8, 135.3, 0);
            Assert.Single(Directory.GetFiles(Out("stop")));
        }

        [Fact]
        public void DatumConversionsAreEachOthersInverse()
        {
            double wIdo = 0, wKeido = 0, jIdo = 0, jKeido = 0;
            // Japan_To_World moves (35, 135) to about (35.0032, 134.9972); World_To_Japan returns
            // it to within 1e-6.
            Assert.Equal(0, clsGRIBCore.Japan_To_World(35.0, 135.0, ref wIdo, ref wKeido));
            Assert.Equal(35.0032, wIdo, 4);
            Assert.Equal(134.9972, wKeido, 4);
            Assert.Equal(0, clsGRIBCore.World_To_Japan(wIdo, wKeido, ref jIdo, ref jKeido));
            Assert.Equal(35.0, jIdo, 6);
            Assert.Equal(135.0, jKeido, 6);
        }

        [Fact]
        public void CategorySelectionIsSavedAndNamed()
        {
            clsGribDataType.Select_Grib_DataType(file);
            string saved = Path.Combine(clsGRIBCore.Get_UserPath(), clsParameterCategorys.DEF_CATEGORY_FILE_NAME);
            // With the saved selection removed, READ_Category_Data falls back to selecting all
            // three.
            File.Delete(saved);
            try
            {
                Assert.Equal(0, clsParameterCategorys.READ_Category_Data(3));
                Assert.Equal(new[] { 1, 1, 1 }, clsParameterCategorys.SELECT_OUT);
                // WRITE saves {1, 0, 1}; clearing SELECT_OUT shows that the second READ takes it
                // from the file.
                Assert.Equal(0, clsParameterCategorys.WRITE_Category_Data(new[] { 1, 0, 1 }));
                clsParameterCategorys.SELECT_OUT = null;
                Assert.Equal(0, clsParameterCategorys.READ_Category_Data(3));
                Assert.Equal(new[] { 1, 0, 1 }, clsParameterCategorys.SELECT_OUT);
            }
            finally
            {
                File.Delete(saved);
            }

            // The table flag is static, so it is cleared again at the end.
            clsGrib2Control.GRIB2CATEGORY_TABLE_FLAG = true;
            clsGrib2Control.SECTION4_COUNTS = 0;
            clsParameterCategorys.SELECT_OUT = null;
            Assert.Equal(0, clsParameterCategorys.GET_Category_Name(7, 3, 0, 0, 103, 0, 2));
            // The expected names and added hours come from the library's category table.
            Assert.Equal("温度(K)", clsParameterCategorys.SELECT_CNAME[0]);
            Assert.Equal("地上2m(気温,RH)", clsParameterCategorys.SELECT_TYPE[0]);
            Assert.Equal(3, clsParameterCategorys.SELECT_ADDHOUR[0]);
            Assert.Equal(0, clsParameterCategorys.GET_Category_Name(8, 6, 1, 1, 1, 0, 0));
            Assert.Equal("相対湿度(%)", clsParameterCategorys.SELECT_CNAME[0]);
            clsGrib2Control.GRIB2CATEGORY_TABLE_FLAG = false;
        }

        [Fact]
        public void TimeSeriesFilesSplitIntoOneFilePerPoint()
        {
            string[] rowFile = { ",,35.0000000,35.0000000", ",,135.0000000,135.1000000", "2020/07/04,12:00:00,1,2", "2020/07/04,13:00:00,3,4" };
            // The point, row and column splitters are expected to give the same result on this row
            // file.
            Func<string, string, string, bool, int>[] calls = { clsAmdHspd.MAKE_CSVTIMES_FILEs, clsAmdHspd.MAKE_CSVTIMES_FILEs_IDO, clsAmdHspd.MAKE_CSVTIMES_FILEs_KEIDO };
            foreach (var call in calls)
            {
                string input = Out("2020_35_0000000.CSV"), output = Out("points");
                File.WriteAllLines(input, rowFile);
                // Each call returns -1 for 19601209 and 0 for 19601208 on the same input.
                Assert.Equal(-1, call(input, output, "19601209", false));
                Assert.Equal(0, call(input, output, "19601208", false));
                // A successful split deletes its input, so the input is written again on each
                // pass.
                Assert.False(File.Exists(input));
                // The point file's name comes from the two header lines, e.g. 35.0000000 and
                // 135.1000000 give 35_0000000x135_1000000, and the file holds the second column's
                // values.
                Assert.Equal(new[] { "2020/07/04,12:00:00,2", "2020/07/04,13:00:00,4" }, File.ReadAllLines(Path.Combine(output, "35_0000000x135_1000000.CSV")).Where(l => l != ""));
                Directory.Delete(output, true);
            }
        }

        [Fact]
        public void FileHelpers()
        {
            clsGRIBCore.Core_Read_GRIB2_DataFileA(file, Out("a.CSV"), 0, 1);
            Assert.Equal(0, clsGRIBCore.FileWrite_Level_Data(Out("lv.CSV"), "2020/07/04", "2020/07/05"));
            // Levels 0-3 with three decimals: -1, 0.5, 2 and 10; the file name comes from the two
            // dates, not from lv.CSV.
            Assert.Equal(new[] { "Level Max Counts , 4", "Level No. , Index number", "0,-1.000", "1,0.500", "2,2.000", "3,10.000" }, File.ReadAllLines(Out("20200704_20200705_LEVEL_TABLE.CSV")));

            File.WriteAllLines(Out("gemax.txt"), new[] { "10", "2.5" });
            Assert.Equal(0, clsGRIBCore.FileRead_GEMAX_Data(Out("gemax.txt")));
            Assert.Equal(new[] { 10.0, 2.5 }, clsGRIBCore.gData_GeMaxData);
            Assert.Equal(-1, clsGRIBCore.FileRead_GEMAX_Data(Out("missing.txt")));
            // A missing threshold file returns -1 and sets 9350.
            Assert.Equal(9350, clsGRIBCore.ERROR_CODE);

            // a.CSV moves into a 2020\07\04 folder below its own, and gCSV_MOVE_FILE keeps the new
            // path.
            Assert.Equal(0, clsGRIBCore.Move_File_Data(Out("a.CSV")));
            string moved = Path.Combine(dir, "2020", "07", "04", "a.CSV");
            Assert.EndsWith(@"\2020\07\04\a.CSV", clsGRIBCore.gCSV_MOVE_FILE);
            Assert.True(File.Exists(moved));

            string[] files = null; int count = 0;
            clsGRIBCore.GetAllFiles(dir, "*.CSV", ref files, ref count);
            // Only the top folder's CSV is listed; the moved a.CSV below it is not.
            Assert.Equal(new[] { Out("20200704_20200705_LEVEL_TABLE.CSV") }, files);
            string[] folders = null;
            clsGRIBCore.GetSubfolders(dir, ref folders, ref count);
            // Subfolders are listed parent first, down to the folder that holds the moved file.
            Assert.Equal(new[] { Path.Combine(dir, "2020"), Path.Combine(dir, "2020", "07"), Path.GetDirectoryName(moved) }, folders);

            Assert.Equal(0, clsGRIBCore.FILE_DELETE(moved));
            Assert.False(File.Exists(moved));
            Assert.Equal("a.txt", clsGRIBCore.Get_File_Name(clsGRIBCore.Change_Name(Out("a.CSV"), "txt")));
            Assert.Equal(dir, clsGRIBCore.Get_Directory_Name(Out("a.CSV")));
            Assert.Equal("a", clsGRIBCore.Get_File_Name_Without(Out("a.CSV")));
        }

        [Fact]
        public void DataGridViewRowsAreAddedAndChanged()
        {
            using (var grid = new DataGridView())
            {
                for (int i = 0; i < 6; i++) grid.Columns.Add("c" + i, "c" + i);
                grid.Rows.Add();
                // Init removes the row added above and makes the grid read-only.
                clsDataGridView.Init_DataGridView(grid);
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
                Assert.True(grid.ReadOnly);

                clsDataGridView.Add_DataGridView1(grid, Color.Red, "a", "b", "c", "d", "e");
                clsDataGridView.Add_DataGridView1(grid, Color.Red, "f", "g", "h", "i", "j");
                clsDataGridView.Chg_DataGridView1(grid, 0, Color.Blue, "k", "l", "m", "n", "o");

                // Add numbers rows from 1 in the first column; Chg replaces row 0's other cells
                // and keeps its number.
                Assert.Equal(new object[] { "1", "k", "l", "m", "n", "o" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { "2", "f", "g", "h", "i", "j" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }
    }
}
