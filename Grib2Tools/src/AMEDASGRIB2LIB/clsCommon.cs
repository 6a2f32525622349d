/*
 * Holds three static string arrays as shared storage, hidden from designers and editor completion.
 * Static array fields stay null until some code assigns them.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace AMEDASGRIB2LIB
{
     [System.ComponentModel.Browsable(false)]
      [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public class clsCommon
    {
        /// <summary>
        /// The attributes on each field hide the members themselves, not just the class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static string[] gLoad_MeshData1;
        [System.ComponentModel.Browsable(false)]
              [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static string[] gLoad_MeshData2;
        [System.ComponentModel.Browsable(false)]
              [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public static string[] gLoad_MeshData3;
    }
}
