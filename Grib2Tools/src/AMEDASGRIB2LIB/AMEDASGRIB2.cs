/*
 * Runs clsGRIBCore's GRIB2 read twice on the same input and output paths. The first call has
 * logging on, and the header count it leaves sets the default skip count. The second call then
 * runs with the caller's skip count or that default. Static fields on clsGRIBCore and
 * clsGrib2Control carry the flags and the error code between calls.
 */
using System;
using System.Windows.Forms;

using System.Runtime.CompilerServices;


using Grib2Tools;

namespace AMEDASGRIB2LIB
{
    public static class AMEDASGRIB2 
    {

        /// <summary>
        /// 気象庁GPVファイルからアメダスGPV情報を取得し、指定ファイルに収録します
        /// </summary>
        /// <param name="aInFile">気象庁GPVファイル名</param>
        /// <param name="aOutFile">作成する出力ファイル</param>
        /// <param name="aSkipCnt">対象外レコード数</param>
        /// <param name="aInfoFlag">気象警報情報出力（常に1:可 として処理）</param>
        /// <returns>正常 0、失敗 -1</returns>
        public static int Get_AMEDAS_GRIB2_Data(string aInFile, string aOutFile, int aSkipCnt, int aInfoFlag)
      
        {
            int functionReturnValue = 0;
    
        try
        {
            clsGRIBCore.ERROR_CODE = 0;
            clsGrib2Control.GRIB2LOG_FLAG = true;
            clsGRIBCore.Core_Read_GRIB2_DataFileA(aInFile, aOutFile, 9999, 0);
            int iMax = clsGRIBCore.Core_Count_GRIB_HeaderData();

            clsGrib2Control.GRIB2LOG_FLAG = false;
            // A skip count below 1 becomes iMax + 1; with 5 headers counted, 0 becomes 6.
            if ((aSkipCnt < 1))
            {
                aSkipCnt = iMax + 1;
            }
            // The caller's value is ignored, so the second read always gets 1.
            aInfoFlag = 1;

            // Cleared before the second read, which writes to the same output path as the first.
            clsGRIBCore.FILE_WTITE_APPEND_FLAG = 0;
            clsGRIBCore.Core_Read_GRIB2_DataFileA(aInFile, aOutFile, aSkipCnt, aInfoFlag);
            if (clsGRIBCore.ERROR_CODE != 0)
            {
                functionReturnValue = -1;
            }


        }
        catch (Exception ex)
        {
            // The exception is not rethrown; its message is dropped and -1 is returned.
            string dummy = ex.Message;
            functionReturnValue = -1;
        }
        
            return functionReturnValue;
        }
	}
}
