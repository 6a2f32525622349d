using System;
using System.IO;
using System.Linq;
using System.Text;

namespace HeavyRainCalculation.Tests
{
    /// <summary>
    /// Makes XRAIN grids (rows north to south, mm/h, negatives missing) and runs the program's classes
    /// in the order frm001_Main.Conv_XRAINCSV_Main joins them, without its message boxes.
    /// Grid: 4 rows (35.0 to 34.7 N) x 5 columns (135.0 to 135.4 E).
    /// </summary>
    public class XrainRun : IDisposable
    {
        public const int Rows = 4, Cols = 5;
        public readonly string Root = Path.Combine(Path.GetTempPath(), "xrain_" + Guid.NewGuid().ToString("N"));
        public string XrainDir { get { return Path.Combine(Root, "XRAIN"); } }
        public string OutDir { get { return Path.Combine(Root, "OUT"); } }

        public XrainRun()
        {
            Directory.CreateDirectory(XrainDir);
            Common.DEF_INPUT_XRAINCSV_DIR = XrainDir;
            Common.DEF_OUTPUT_XRAINTIMECSV_DIR = Path.Combine(Root, "TEMPs");
            Directory.CreateDirectory(Common.DEF_OUTPUT_XRAINTIMECSV_DIR);
            Common.DEF_ESRI_DIR = OutDir;
            Common.INPUT_XRAIN_IDO_S = clsXRAINLIB.gIdo_Start = 35.0;
            Common.INPUT_XRAIN_IDO_E = clsXRAINLIB.gIdo_End = 34.7;
            Common.INPUT_XRAIN_KEIDO_S = clsXRAINLIB.gKeido_Start = 135.0;
            Common.INPUT_XRAIN_KEIDO_E = clsXRAINLIB.gKeido_End = 135.4;
            Common.INPUT_MissingType = 0;
            Common.gEXEC_STOP_FLAG = false;
            clsXRAINLIB.gIdo_XYData = null;
            clsXRAINLIB.gKeido_XYData = null;
        }

        public void Dispose()
        {
            Common.gEXEC_STOP_FLAG = false;
            Directory.Delete(Root, true);
        }

        /// <summary>One CSV per step (JST file names yyyyMMdd_HHmm), value(step, row, col) in mm/h.</summary>
        public void WriteXrain(DateTime start, int steps, int minutes, Func<int, int, int, double> value)
        {
            for (int t = 0; t < steps; t++)
            {
                var sb = new StringBuilder();
                for (int r = 0; r < Rows; r++)
                    sb.AppendLine(string.Join(",", Enumerable.Range(0, Cols).Select(c => value(t, r, c).ToString())));
                File.WriteAllText(Path.Combine(XrainDir, start.AddMinutes(t * minutes).ToString("yyyyMMdd_HHmm") + ".CSV"), sb.ToString());
            }
        }

        /// <summary>The first part of Conv_XRAINCSV_Main: XRAIN grids to per-row time series.</summary>
        public bool ConvertToTimeSeries()
        {
            clsXRAINLIB.gXRAIN_DirFiles = Directory.GetFiles(Common.DEF_INPUT_XRAINCSV_DIR, "*.CSV", SearchOption.TopDirectoryOnly);
            Array.Sort(clsXRAINLIB.gXRAIN_DirFiles);
            clsXRAINLIB.START_XRAINTIME_FLAG = true;
            bool converted = clsXRAINLIB.Check_XRAINCSV_Conv();
            if (converted && !Common.gEXEC_STOP_FLAG)
            {
                if (clsXRAINLIB.TEST_Read_XRAINCSV_Data() < 0) throw new InvalidOperationException("XRAIN");
                clsXRAINLIB.Init_XRAINCSV_NoDataList();
                foreach (string file in clsXRAINLIB.gXRAIN_DirFiles)
                {
                    string name = clsXRAINLIB.gXRAIN_DateTime = clsXRAINLIB.Get_File_Name_Without(file);
                    clsXRAINLIB.gXRAIN_DateYYYY = name.Substring(0, 4);
                    clsXRAINLIB.gXRAIN_DateMMMM = name.Substring(4, 2);
                    clsXRAINLIB.gXRAIN_DateDDDD = name.Substring(6, 2);
                    clsXRAINLIB.gXRAIN_DateHHHH = name.Substring(9, 2);
                    clsXRAINLIB.gXRAIN_Datemmmm = name.Substring(11, 2);
                    clsXRAINLIB.gWRITE_DATETIME_TMIDO = name.Substring(0, 4) + "/" + name.Substring(4, 2) + "/" + name.Substring(6, 2) + "," + name.Substring(9, 2) + ":" + name.Substring(11, 2) + ":00";
                    if (clsXRAINLIB.Read_XRAINCSV_Data(file) != 0) break;
                    if (clsXRAINLIB.Write_XRAIN_DataTMIDO(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, clsXRAINLIB.gIdo_Start, clsXRAINLIB.gKeido_Start, clsXRAINLIB.gIdo_End, clsXRAINLIB.gKeido_End) != 0 || Common.gEXEC_STOP_FLAG) break;
                }
                if (!Common.gEXEC_STOP_FLAG) clsXRAINLIB.Save_XRAINCSV_ConvList();
            }
            else
            {
                clsXRAINLIB.TEST_Read_XRAINCSV_Data();
            }
            clsXRAINLIB.gXRAIN_DirFiles = Directory.GetFiles(Common.DEF_OUTPUT_XRAINTIMECSV_DIR, "*.CSV", SearchOption.TopDirectoryOnly);
            Array.Sort(clsXRAINLIB.gXRAIN_DirFiles);
            return converted;
        }

        /// <summary>The per-cell loop of Conv_XRAINCSV_Main: n is the time-series file, j the column.</summary>
        public void ForEachCell(Func<int, int, int> calc)
        {
            int n = 0;
            foreach (string file in clsXRAINLIB.gXRAIN_DirFiles)
            {
                for (int j = 0; j < clsXRAINLIB.XRAIN_KEIDO_MAXCNT; j++)
                {
                    clsXRAINLIB.Read_CSVTIMES_FILEs_IDO(file, j);
                    if (calc(n, j) < 0 || Common.gEXEC_STOP_FLAG) break;
                }
                n++;
            }
        }

        /// <summary>The values of a Surfer grid that FileWrite_SurferASCII_Data wrote, [row, col], first row south.</summary>
        public double[,] ReadGrid(string relativePath)
        {
            string[] lines = File.ReadAllLines(Path.Combine(OutDir, relativePath)).Where(l => l.Trim() != "").ToArray();
            Assert(lines[0] == "DSAA" && lines[1] == Cols + " " + Rows, relativePath);
            var grid = new double[Rows, Cols];
            for (int r = 0; r < Rows; r++)
            {
                double[] v = lines[5 + r].Split(' ').Select(double.Parse).ToArray();
                for (int c = 0; c < Cols; c++) grid[r, c] = v[c];
            }
            return grid;
        }

        private static void Assert(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException(what);
        }
    }
}
