/*
 * xUnit tests that write small GRIB2 files with Grib2FileWriter into a temporary folder for each
 * test. They check what the decoding library leaves in its static grid, coordinate and type fields
 * and in the CSV files it writes. Because that state is static, the constructor resets the error
 * code and each test sets the output selection it relies on. Levels, LevelValues, LevelValue and
 * WriteAnal are shared with Grib2LibraryTests.
 */
using System;
using System.IO;
using System.Linq;
using AMEDASGRIB2LIB;
using Grib2Tools;
using Xunit;

namespace HeavyRainCalculation.Tests
{
    public class Grib2DecodeTests : IDisposable
    {
        /// <summary>
        /// The name ends in _ANAL_grib2.bin, so type detection picks type 1.
        /// </summary>
        public const string AnalName = "Z__C_RJTD_20200704030000_SRF_GPV_Ggis1km_Prr60lv_ANAL_grib2.bin";
        /// <summary>
        /// Contains _MSM_GPV_Rjp_L-pall_, so it is detected as type 8.
        /// </summary>
        public const string MsmName = "Z__C_RJTD_20200704030000_MSM_GPV_Rjp_L-pall_FH00-15_grib2.bin";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, which
        /// Dispose removes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "grib2test_" + Guid.NewGuid().ToString("N"));

        public Grib2DecodeTests()
        {
            Directory.CreateDirectory(dir);
            clsGRIBCore.ERROR_CODE = 0;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // levels of a 4 x 3 grid, rows north to south; level values 0.5, 2.0, 10.0 (decimal scale 1)
        public static readonly int[] Levels = { 1, 1, 2, 2, 0, 3, 3, 3, 1, 1, 1, 0 };
        public static readonly int[] LevelValues = { 5, 20, 100 };

        public static double LevelValue(int level)
        {
            // Level 0 means no data and reads as -1; level k is LevelValues[k - 1] / 10, e.g.
            // level 3 gives 100 / 10 = 10.0.
            return level == 0 ? -1.0 : LevelValues[level - 1] / 10.0;
        }

        public static string WriteAnal(string dir, params int[][] records)
        {
            var w = new Grib2FileWriter();
            foreach (var levels in records) w.AddLevelRecord(levels, LevelValues);
            string path = Path.Combine(dir, AnalName);
            w.Write(path);
            return path;
        }

        private static void AssertGrid(Func<int, double> expected)
        {
            // The grid is [row, column] with row 0 northernmost; expected takes the row-major
            // index i * 4 + j.
            Assert.Equal(3, clsGRIBCore.gIdo_Cnt);
            Assert.Equal(4, clsGRIBCore.gKeido_Cnt);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    Assert.Equal(expected(i * 4 + j), clsGRIBCore.gGrib_Data[i, j], 6);
        }

        [Fact]
        public void AnalysedPrecipitationDecodesToTheGridAndItsCsv()
        {
            // second maps levels 0-3 to 3-0; the grid checks below use it, so the grid after
            // decoding holds the last record.
            int[] second = Levels.Select(l => 3 - l).ToArray();
            string file = WriteAnal(dir, Levels, second);
            string csv = Path.Combine(dir, "AMEDAS.CSV");

            AMEDASGRIB2.Get_AMEDAS_GRIB2_Data(file, csv, 1, 1);

            Assert.Equal(2, clsGRIBCore.Core_Count_GRIB_HeaderData());
            // Rows step 0.1 degrees south from La1 35.0 and columns 0.1 degrees east from 135.0,
            // the writer's defaults.
            Assert.Equal(new[] { 35.0, 34.9, 34.8 }, clsGRIBCore.gIdo_XYData.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 135.0, 135.1, 135.2, 135.3 }, clsGRIBCore.gKeido_XYData.Select(v => Math.Round(v, 6)));
            AssertGrid(k => LevelValue(second[k]));

            // the CSV holds the grid after its header lines
            string[] rows = File.ReadAllLines(csv).Skip(8).ToArray();
            Assert.Equal(3, rows.Length);
            // Row 1 of the second record: levels 0,3,3,3 become 3,0,0,0, giving 10 and then three
            // -1 values after the latitude.
            Assert.Equal(new[] { "34.9000000", "10", "-1", "-1", "-1" }, rows[1].Split(','));
        }

        [Fact]
        public void RunsLongerThanOneDigitDecode()
        {
            // nbit 4, V 3: runs are digits in base 12, so a run of 25 takes two digits
            int[] levels = Enumerable.Repeat(2, 25).Concat(Enumerable.Repeat(1, 13)).Concat(new[] { 3, 0 }).ToArray();
            // Lo2 and La2 keep 0.1-degree spacing, (135.9 - 135.0) / 9 and (35.0 - 34.7) / 3; the
            // 40 levels fill the 10 x 4 grid.
            var w = new Grib2FileWriter { Ni = 10, Nj = 4, Lo2 = 135.9, La2 = 34.7 };
            // Base 2^4 - 1 - 3 = 12: the run of 25 stores 24 as digits 0 and 2, written as 4 and
            // 6; the run of 13 stores 12 as 0 and 1, written as 4 and 5.
            w.AddLevelRecord(levels, LevelValues, 1, 4, 3);
            string file = Path.Combine(dir, AnalName);
            w.Write(file);

            clsGRIBCore.Core_Read_GRIB2_DataFileA(file, Path.Combine(dir, "out.CSV"), 0, 1);

            Assert.Equal(0, clsGRIBCore.ERROR_CODE);
            for (int k = 0; k < levels.Length; k++)
                Assert.Equal(LevelValue(levels[k]), clsGRIBCore.gGrib_Data[k / 10, k % 10], 6);
        }

        [Fact]
        public void AreaCallWritesTheCsvOfJustTheBox()
        {
            string file = WriteAnal(dir, Levels);
            string outDir = Path.Combine(dir, "area");
            Directory.CreateDirectory(outDir);
            clsGrib2Control.GRIB2LOG_FLAG = false;
            clsParameterCategorys.SELECT_OUT = new[] { 1 };

            // The box corners lie between grid points, yet the CSV holds rows 34.9 and 34.8 and
            // columns 135.1 and 135.2.
            clsGRIBCore.Core_Read_GRIB2_DataFileS(file, Path.Combine(outDir, "area.CSV"), 0, 0, 34.89, 135.11, 34.79, 135.21);

            string csv = Directory.GetFiles(outDir, "*.CSV", SearchOption.AllDirectories).Single();
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(",135.1000000,135.2000000", lines[7]);
            // Row 34.9 takes Levels[5] and [6] (level 3 gives 10); row 34.8 takes Levels[9] and
            // [10] (level 1 gives 0.5).
            Assert.Equal(new[] { "34.9000000,10,10", "34.8000000,0.5,0.5" }, lines.Skip(8));
        }

        [Fact]
        public void SimplePackedRecordsDecodeWithBothSection4Templates()
        {
            int[] first = Enumerable.Range(0, 12).ToArray();
            int[] second = first.Select(x => 200 - x).ToArray();
            var w = new Grib2FileWriter();
            w.AddSimpleRecord(first, 100f, 1, 1, 8);
            // the 4.0 record lies on the 850 hPa surface: type 100, scale factor -2 (signed octet 24)
            w.AddSimpleRecord(second, 250f, -1, 2, 8, true, 100, -2, 850);
            string file = Path.Combine(dir, MsmName);
            w.Write(file);

            clsParameterCategorys.SELECT_OUT = new[] { 1, 1 };
            // For the second record's first point X = 200, so the expected value is (250 + 200 *
            // 0.5) / 100 = 3.5.
            AMEDASGRIB2.Get_AMEDAS_GRIB2_Data(file, Path.Combine(dir, "out.CSV"), 1, 1);

            // The name selects type 8; the name asserted next is the 4.0 variant, expected once
            // the 34-octet section 4 record is read.
            Assert.Equal(8, clsGribDataType.GRIB_DATATYPE_NUMBER);
            Assert.Equal(clsGribDataType.TYPE_NAME08A, clsGribDataType.FILE_TYPE_NAME);
            // (R + X * 2^E) / 10^D
            AssertGrid(k => (250 + second[k] * 0.5) / 100);
            Assert.EndsWith(",100,-2,850", File.ReadLines(Path.Combine(dir, "out.CSV")).First());
            Assert.Equal(new[] { "", "850 hPa" }, clsParameterCategorys.GSELECT_VALUE);
        }

        [Fact]
        public void FileOfUnknownNameFailsWithTheLibraryErrorCode()
        {
            string file = WriteAnal(dir, Levels);
            string other = Path.Combine(dir, "rain.bin");
            File.Move(file, other);
            string csv = Path.Combine(dir, "AMEDAS.CSV");

            // A name that matches no type makes the call return -1 with library error 9010 before
            // any CSV is written.
            Assert.Equal(-1, AMEDASGRIB2.Get_AMEDAS_GRIB2_Data(other, csv, 1, 1));

            Assert.Equal(9010, clsGRIBCore.ERROR_CODE);
            Assert.Equal(clsGribDataType.DEF_DATATYPE_ERROR, clsGribDataType.GRIB_DATATYPE_ERROR);
            Assert.False(File.Exists(csv));
        }

        [Theory]
        [InlineData(AnalName, 1, "A", "A")]
        [InlineData("Z__C_RJTD_20200704030000_MSM_GPV_Rjp_Lsurf_FH00-15_grib2.bin", 7, "B", "B")]
        [InlineData(MsmName, 8, "B", "B")]
        public void FileNamesSelectTheTypeAndSectionCases(string name, int type, string case5, string case7)
        {
            // Only the name matters here; no file is written at this path.
            Assert.True(clsGribDataType.Select_Grib_DataType(Path.Combine(dir, name)));
            Assert.Equal(type, clsGribDataType.GRIB_DATATYPE_NUMBER);
            Assert.Equal(case5, clsGribDataType.SECTION5_CASE);
            Assert.Equal(case7, clsGribDataType.SECTION7_CASE);
            Assert.Equal(0, clsGribDataType.GRIB_DATATYPE_ERROR);
            Assert.Equal("", clsGribDataType.SECTION2_DATA);
        }
    }
}
