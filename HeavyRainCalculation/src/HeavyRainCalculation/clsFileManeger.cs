/*
 * Wraps copying, moving, deleting a file and deleting a directory. Each method returns 0 on
 * success and -1 on any exception, and the exception message is discarded. Copy and move first
 * create the destination's folder, using Common.Get_Directory_Name. Between steps,
 * Application.DoEvents processes pending window messages, so UI handlers can run while a call is
 * in progress.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace HeavyRainCalculation
{
    public class clsFileManeger
    {
        //コピー
        public static int FILE_COPY(string aInputFile,string aOutputFile)
        {
            try
            {
                // Only the folder lookup uses the trimmed path. The copy itself uses aOutputFile
                // exactly as given.
                string stOutDir = Common.Get_Directory_Name(aOutputFile.Trim());
                //ディレクトリ確認
                if (!(System.IO.Directory.Exists(stOutDir.Trim())))
                {
                    System.IO.Directory.CreateDirectory(stOutDir.Trim());
                    Application.DoEvents();
                }
                // The true argument overwrites an existing destination file instead of failing.
                System.IO.File.Copy(aInputFile,aOutputFile,true);
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                string stMsg = ex.Message;
                return -1;
            }

            return 0;
        }

        //移動
        public static int FILE_MOVE(string aInputFile, string aOutputFile)
        {
            try
            {

                string stOutDir = Common.Get_Directory_Name(aOutputFile.Trim());
                //ディレクトリ確認
                if (!(System.IO.Directory.Exists(stOutDir.Trim())))
                {
                    System.IO.Directory.CreateDirectory(stOutDir.Trim());
                    Application.DoEvents();
                }

                // File.Delete does not throw when the target is missing, so a first-time move
                // continues. Deleting first lets File.Move, which refuses an existing target,
                // replace the file. If the move then fails, the old destination file has already
                // been removed.
                System.IO.File.Delete(aOutputFile);
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
                System.IO.File.Move(aInputFile, aOutputFile);
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                string stMsg = ex.Message;
                return -1;
            }

            return 0;
        }

        //削除
        public static int FILE_DELETE(string aInputFile)
        {
            try
            {
                // A file that is already absent counts as success, so repeated deletes all return
                // 0.
                if (File.Exists(aInputFile) == false)
                {
                    return 0;
                }
                File.Delete(aInputFile);
                Application.DoEvents();
                Thread.Sleep(1);
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                string stMsg = ex.Message;
                return -1;
            }

            return 0;
        }

        //ディレクトリ削除
        public static int DIR_DELETE(string aInputFile)
        {
            try
            {
                // The true argument removes all contents recursively. A directory that does not
                // exist throws, so this returns -1, unlike FILE_DELETE.
                System.IO.Directory.Delete(aInputFile, true);
                Application.DoEvents();
                Thread.Sleep(1);
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                string stMsg = ex.Message;
                return -1;
            }

            return 0;
        }
    }
}
