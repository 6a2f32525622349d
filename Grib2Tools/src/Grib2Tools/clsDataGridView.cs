/*
 * Sets up a six-column WinForms grid as a read-only, single-row-select list and writes numbered
 * rows into it. Init_DataGridView sorts once on column 0, locks the grid and then empties it.
 * Add_DataGridView1 appends a row and Chg_DataGridView1 rewrites an existing one; both fill column
 * 0 with a 1-based row number, put the five trimmed strings in columns 1 to 5, give every cell the
 * same selection text colour and move the current cell to that row. Each method catches and
 * discards any exception, so a failing call can stop partway with no error reaching the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.IO.Compression;

using System.ComponentModel;


namespace Grib2Tools
{
  [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
  public static class clsDataGridView
  {
    //----------------------------------------------------------
    // データグリッドビュー
    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static void Init_DataGridView(DataGridView DataGridView1)
    {
      // Sorting needs cell [0,0], so on a grid with no rows or no columns the indexer throws and
      // every setting below in this block is skipped.
      try
      {
        // 先頭(0)列でソートする設定
        DataGridViewColumn clmProduct = DataGridView1[0, 0].OwningColumn;

        // 並び順を先頭列の昇順にする設定
        System.ComponentModel.ListSortDirection sortOrder = ListSortDirection.Ascending;

        // ソート項目と方向を指定
        DataGridView1.Sort(clmProduct, sortOrder);

        //テキストの長さに合わせて、行の高さを調整する
        DataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

        //行を複数選択しない
        DataGridView1.MultiSelect = false;

        //行を選択する設定
        DataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        //編集不可にする
        DataGridView1.ReadOnly = true;

        DataGridView1.AllowUserToAddRows = false;
        DataGridView1.RowHeadersVisible = false;

        // This runs after the Sort call so the single ascending sort on column 0 still takes
        // effect; after this, clicking a header does not re-sort.
        foreach (DataGridViewColumn c in DataGridView1.Columns)
        {
          //プログラムでの並び替えもさせない
          c.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
      }
      catch (Exception ex)
      {
        string strMsgE = ex.Message;
      }

      // A separate try lets the clear run even if setup failed. Setting CurrentCell to [1,0] needs
      // at least one row and two columns; if it throws, Rows.Clear is skipped and the old rows
      // stay.
      try
      {
        DataGridView1.CurrentCell = DataGridView1[1, 0];
        DataGridView1.Rows.Clear();
      }
      catch (Exception ex)
      {
        string strMsgE = ex.Message;
      }
    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static void Add_DataGridView1(DataGridView DataGridView1, Color aForColor, string aData1, string aData2, string aData3, string aData4, string aData5)
    {
      try
      {
        // The count taken before Add is the new row's index only while there is no trailing
        // new-row placeholder, which Init ensures by turning off AllowUserToAddRows. For example,
        // with 3 rows the new row gets index 3 and column 0 shows "4".
        int iCNT = DataGridView1.Rows.Count;

        DataGridView1.Rows.Add();
        DataGridView1[0, iCNT].Value = (iCNT + 1).ToString().Trim();

        // A null data string throws at Trim after the row is added and numbered, leaving a row
        // with only column 0 filled.
        DataGridView1[1, iCNT].Value = aData1.Trim();
        DataGridView1[2, iCNT].Value = aData2.Trim();
        DataGridView1[3, iCNT].Value = aData3.Trim();
        DataGridView1[4, iCNT].Value = aData4.Trim();
        DataGridView1[5, iCNT].Value = aData5.Trim();

        // Only SelectionForeColor changes, so the colour shows only while the row is selected, not
        // in normal display.
        DataGridView1[0, iCNT].Style.SelectionForeColor = aForColor;
        DataGridView1[1, iCNT].Style.SelectionForeColor = aForColor;
        DataGridView1[2, iCNT].Style.SelectionForeColor = aForColor;
        DataGridView1[3, iCNT].Style.SelectionForeColor = aForColor;
        DataGridView1[4, iCNT].Style.SelectionForeColor = aForColor;
        DataGridView1[5, iCNT].Style.SelectionForeColor = aForColor;

        // With full-row selection, making column 1 of the new row current selects that whole row
        // and scrolls it into view.
        DataGridView1.CurrentCell = DataGridView1[1, iCNT];
        DataGridView1.Refresh();
      }
      catch (Exception ex)
      {
        string strMsgE = ex.Message;
      }
    }

    //----------------------------------------------------------
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    public static void Chg_DataGridView1(DataGridView DataGridView1, int aRowCnt, Color aForColor, string aData1, string aData2, string aData3, string aData4, string aData5)
    {
      try
      {
        // The number is rebuilt from aRowCnt, so column 0 matches the row's position. An index
        // outside the existing rows throws here, and the exception is swallowed before anything
        // changes.
        DataGridView1[0, aRowCnt].Value = (aRowCnt + 1).ToString().Trim();

        DataGridView1[1, aRowCnt].Value = aData1.Trim();
        DataGridView1[2, aRowCnt].Value = aData2.Trim();
        DataGridView1[3, aRowCnt].Value = aData3.Trim();
        DataGridView1[4, aRowCnt].Value = aData4.Trim();
        DataGridView1[5, aRowCnt].Value = aData5.Trim();

        DataGridView1[0, aRowCnt].Style.SelectionForeColor = aForColor;
        DataGridView1[1, aRowCnt].Style.SelectionForeColor = aForColor;
        DataGridView1[2, aRowCnt].Style.SelectionForeColor = aForColor;
        DataGridView1[3, aRowCnt].Style.SelectionForeColor = aForColor;
        DataGridView1[4, aRowCnt].Style.SelectionForeColor = aForColor;
        DataGridView1[5, aRowCnt].Style.SelectionForeColor = aForColor;

        DataGridView1.CurrentCell = DataGridView1[1, aRowCnt];
        DataGridView1.Refresh();
      }
      catch (Exception ex)
      {
        string strMsgE = ex.Message;
      }
    }
  }
}
