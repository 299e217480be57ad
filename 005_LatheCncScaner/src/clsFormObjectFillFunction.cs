/*
 * Loads SQL Server query results into WinForms controls and provides two helpers for sizing and
 * highlighting ListView rows. FillListView runs a query and builds column headers from the column
 * captions on its first call. Each caption is split on ':' into header text, width, alignment,
 * format code and tag. It then adds one ListViewItem per row, sending date, price and quantity
 * cells through clsPublicSQL formatters. FillListViewGetColumn parses the same captions to collect
 * field names. SetWidthFirstColumn is meant to run after filling, because it sizes the numbering
 * column from the row count. SelectLineGridColor repaints every row and then highlights the first
 * row that matches a key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace LatheCncScaner
{
    class clsFormObjectFillFunction
    {
        private static string CLASS_NAME = "clsFormObjectFillFunction";

        /// <summary>
        /// Each instance creates its own logger, formatter and connection helper. Every query in
        /// this class runs on the connection that oConect exposes.
        /// </summary>
        clsError cErr;
        clsPublicSQL cSQL;
        clsConnect oConect;

        public clsFormObjectFillFunction()
        {
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            oConect = new clsConnect();
        }

        /// <summary>
        /// Runs the query only to read its column captions. For each caption it takes the text
        /// before the first ':', splits that on ';', and appends the second piece to the caller's
        /// list. With blnFirstColumnLP it first appends "key", so list positions line up with
        /// ListView columns that have a leading number column.
        /// </summary>
        public void FillListViewGetColumn(ListView oListView,
            string strSQL, bool blnFirstColumnLP, int intWidthFirstColumnLp, ref List<string> lstPurchOrderLineColumn)
        {
            try
            {

                SqlCommand cmd;
                SqlDataAdapter da;
                DataTable dt = new DataTable();

                cmd = new SqlCommand(strSQL, oConect.Connection);
                da = new SqlDataAdapter(cmd);
                da.Fill(dt);

                string[] strArray;
                string[] strTempVariable;
                string strColumnHeader = "";


                string[] strNumColumn = new string[dt.Columns.Count];
                ColumnHeader ch = new ColumnHeader();

                // "key" matches the Tag that FillListView gives its "Lp." column, so index 0 in
                // the list stands for the numbering column.
                if (blnFirstColumnLP == true)
                {
                    strColumnHeader = "key";
                    lstPurchOrderLineColumn.Add("key");
                }

                foreach (DataColumn dcColums in dt.Columns)
                {
                    string strVal = dcColums.Caption;
                    // For a caption such as "Name;Field:80", strArray[0] is "Name;Field" and
                    // "Field" is what goes into the list.
                    strArray = strVal.Split(':');
                    if (strArray.Length > 0)
                    {
                        strColumnHeader = strArray[0].ToString();
                        strTempVariable = strColumnHeader.Split(';');
                        // If a caption has no ';', index 1 does not exist and an exception is
                        // thrown. Names already added stay in the list, and the rest are skipped.
                        lstPurchOrderLineColumn.Add(strTempVariable[1]);
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller receives no signal beyond a
                // list that may be incomplete.
                cErr.SaveErrLog(ex.Message + ":FillListViewGetColumn:" + CLASS_NAME);
            }

        }

        /// <summary>
        /// Clears the rows, runs a parameterised query and fills the ListView. With
        /// blnFirstColumnLP, column 0 is a 1-based row number and the data moves one column right.
        /// Column headers come from the captions only when the ListView has no columns yet. Each
        /// cell is formatted by its caption's format code: D for date, P for price, Q for quantity,
        /// and anything else as plain text.
        /// </summary>
        public void FillListView(ListView oListView,
            string strSQL, bool blnFirstColumnLP, int intWidthFirstColumnLp, params SqlParameter[] aParameters)
        {

            try
            {
                int intColumnlNum = 0;
                // Rows are cleared before the query runs, so a failing query leaves the list empty
                // rather than stale.
                oListView.Items.Clear();

                SqlCommand cmd;
                SqlDataAdapter da;
                DataTable dt = new DataTable();

                cmd = new SqlCommand(strSQL, oConect.Connection);
                cmd.Parameters.AddRange(aParameters);
                da = new SqlDataAdapter(cmd);
                // The adapter opens the connection for the fill if it is closed, and returns it to
                // its earlier state afterwards.
                da.Fill(dt);

                string[] strArray;
                string[] strTempVariable;
                string strColumnHeader = "";


                // Holds one format code per data column, indexed like dt.Columns. An entry stays
                // null when its caption has fewer than four ':' parts, and a null code falls to
                // the plain-text branch.
                string[] strNumColumn = new string[dt.Columns.Count];
                ColumnHeader ch;
                // Headers are built only on the first fill. Later calls keep the existing headers
                // and widths and only re-read the format codes below.
                if (oListView.Columns.Count == 0)
                {
                    ch = new ColumnHeader();

                    if (blnFirstColumnLP == true)
                    {
                        // The numbering column's width comes from the caller. Its "key" tag lets
                        // code that reads tags recognise it.
                        ch.Text = "Lp.";
                        ch.Width = intWidthFirstColumnLp;
                        oListView.Columns.Add(ch);
                        ch.Tag = "key";
                    }

                    foreach (DataColumn dcColums in dt.Columns)
                    {
                        ch = new ColumnHeader();

                        string strVal = dcColums.Caption;
                        // Example caption "Qty;QTY:60:1:Q:amount": the header is "Qty", width 60,
                        // alignment 1, format Q and tag "amount".
                        strArray = strVal.Split(':');
                        if (strArray.Length > 0)
                        {
                            strColumnHeader = strArray[0].ToString();
                            strTempVariable = strColumnHeader.Split(';');
                            ch.Text = strTempVariable[0].ToString();
                        }

                        if (strArray.Length > 1)
                        {
                            // The width part must be an integer. A non-numeric value throws, and
                            // the whole fill stops in the catch below.
                            ch.Width = Convert.ToInt32(strArray[1]);
                        }
                        if (strArray.Length > 2)
                        {
                            // The integer is cast straight to HorizontalAlignment, where 0 is
                            // Left, 1 is Right and 2 is Center.
                            ch.TextAlign = (HorizontalAlignment)Convert.ToInt32(strArray[2]);
                            //D - Data , P - Price, Q - Quantity
                        }
                        if (strArray.Length > 3)
                        {
                            strNumColumn[intColumnlNum] = strArray[3].ToString();
                            // Format code "K" keeps the column in place but gives it zero width.
                            // Its cell values are still filled as plain text.
                            if (strArray[3].ToString() == "K")
                            {
                                ch.Width = 0;
                            }
                        }
                        if (strArray.Length > 4)
                        {
                            ch.Tag = strArray[4].ToString();
                        }

                        oListView.Columns.Add(ch);
                        intColumnlNum++;

                    }
                }
                else
                {
                    // Reuses the existing headers, so their count must cover the query's columns
                    // plus the numbering column. Otherwise writing into arr goes out of range and
                    // the fill stops after the rows already added.
                    foreach (DataColumn dcColumsOne in dt.Columns)
                    {
                        string strVal = dcColumsOne.Caption;
                        strArray = strVal.Split(':');

                        if (strArray.Length > 3)
                        {
                            strNumColumn[intColumnlNum] = strArray[3].ToString();
                        }
                        intColumnlNum++;
                    }

                }

                int intNumPositionLp = 0;
                int Cnt = dt.Rows.Count;

                foreach (DataRow dtRow in dt.Rows)
                {
                    intNumPositionLp++;
                    // The array is sized from the ListView columns, not the query columns. Extra
                    // ListView columns are left null in each item.
                    string[] arr = new string[oListView.Columns.Count];

                    if (blnFirstColumnLP == true)
                    {
                        // Counts from 1 in result order, so the third row shows "3".
                        arr[0] = intNumPositionLp.ToString();
                    }


                    for (int i = 0; i < dt.Columns.Count; i++)
                    {

                        // With the numbering column, data column i goes into slot i + 1. Without
                        // it, column i goes into slot i.
                        if (blnFirstColumnLP == true)
                        {
                            switch (strNumColumn[i])
                            {
                                case "D":
                                    arr[i + 1] = cSQL.ConvertData(dtRow[i].ToString());
                                    break;
                                case "P":
                                    arr[i + 1] = cSQL.ConvertPrice(dtRow[i].ToString());
                                    break;
                                case "Q":
                                    arr[i + 1] = cSQL.ConvertQuantity(dtRow[i].ToString());
                                    break;
                                default:
                                    arr[i + 1] = dtRow[i].ToString();
                                    break;
                            }
                        }
                        else
                        {
                            switch (strNumColumn[i])
                            {
                                case "D":
                                    arr[i] = cSQL.ConvertData(dtRow[i].ToString());
                                    break;
                                case "P":
                                    arr[i] = cSQL.ConvertPrice(dtRow[i].ToString());
                                    break;
                                case "Q":
                                    arr[i] = cSQL.ConvertQuantity(dtRow[i].ToString());
                                    break;
                                default:
                                    arr[i] = dtRow[i].ToString();
                                    break;
                            }

                        }

                    }
                    // The first array element becomes the item's Text and the rest become its
                    // subitems.
                    oListView.Items.Add(new ListViewItem(arr));

                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":FillListView:" + CLASS_NAME);
            }

        }

        /// <summary>
        /// Binds the first column as the value and the second as the display text, but only when
        /// the query returns exactly two columns. Otherwise the combo keeps whatever source it
        /// already had. Nothing is caught here, so query or selection errors reach the caller.
        /// </summary>
        public void FillCombBoxFromSQL(ComboBox DataCombo, string strSQL, int intKeySet)
        {

            SqlCommand cmd;
            SqlDataAdapter da;

            DataTable dt = new DataTable();
            DataSet ds = new DataSet();

            cmd = new SqlCommand(strSQL, oConect.Connection);
            da = new SqlDataAdapter(cmd);

            da.Fill(ds);
            dt = ds.Tables[0];

            if (dt.Columns.Count == 2)
            {
                string keyCol = dt.Columns[0].ColumnName;
                string descCol = dt.Columns[1].ColumnName;
                DataCombo.DataSource = dt;
                DataCombo.DisplayMember = descCol;
                DataCombo.ValueMember = keyCol;
            }

            // A positive intKeySet selects that list position, counting from zero. Zero or less
            // leaves the selection the binding produced. A position beyond the item count throws.
            if (intKeySet > 0)
            {
                DataCombo.SelectedIndex = intKeySet;
            }
        }

        /// <summary>
        /// Returns the same font object when it is null or already the requested size. Otherwise it
        /// returns a new Font with the same face, style, unit and GDI settings. The passed-in font
        /// is not disposed here.
        /// </summary>
        public Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                float curFontSize = font.Size;
                if (curFontSize != fontSize)
                {
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }
            return font;
        }

        /// <summary>
        /// Sizes column 0 to fit the row numbers, but only when the list has rows and the font size
        /// is 8 or 9. In every other case the width is left unchanged.
        /// </summary>
        public void SetWidthFirstColumn(ListView oListView,
        int intFontSize)
        {

            int intRowCount = oListView.Items.Count;
            int intLpWidth = 32;
            int intAdditionalWidth = 0;

            if (intRowCount > 0)
            {
                if (intFontSize >= 8 && intFontSize <= 9)
                {
                    // Without a small image list, no icon space is needed, so the base width drops
                    // from 32 to 30.
                    if (oListView.SmallImageList == null)
                    {
                        intLpWidth = 30;
                    }

                    if (oListView.Columns[0].Text == "Lp.")
                    {
                        intAdditionalWidth = 2;
                    }


                    // Each extra digit in the row count adds 5 pixels. For 150 rows, no image list
                    // and an "Lp." header: 30 + (3 - 1) * 5 + 2 = 42.
                    int intWidthFirstColumn = intLpWidth + ((intRowCount.ToString().Length - 1) * 5) +
                        intAdditionalWidth;
                    oListView.Columns[0].Width = intWidthFirstColumn;
                }
            }
        }

        /// <summary>
        /// Repaints all rows to the default background and then finds the first row whose key cell
        /// matches strDictKeyDetal. It can colour that row, scroll it to the top and select it. The
        /// key cell is column Columns.Count - intNumKeyCountEnd, so 1 means the last column.
        /// Returns true only when a row matched.
        /// </summary>
        public bool SelectLineGridColor(ListView oListView,
        string strDictKeyDetal, int intNumKeyCountEnd, Color oColor,
        bool blnTopItem, bool blnSelectedLine, bool blnSerchAll)
        {

            bool blnRet = false;

            for (int intCount = 0; intCount < oListView.Items.Count; intCount++)
            {
                // Every call first resets every row to the same light yellow, so only the row
                // matched by this call stays highlighted.
                oListView.Items[intCount].BackColor = Color.FromArgb(255, 255, 192);
            }


            if (blnSerchAll == false)
            {
                for (int intCount = 0; intCount < oListView.Items.Count; intCount++)
                {
                    // Prefix match, ignoring case: the cell is cut to the key's length before
                    // comparing. Key "ab" matches cell "ABC123", since Left gives "AB". An empty
                    // key matches the first row.
                    if (cSQL.Left(oListView.Items[intCount].SubItems[oListView.Columns.Count - intNumKeyCountEnd].Text, strDictKeyDetal.Length).ToLower().Trim() ==
                        strDictKeyDetal.ToLower().Trim())
                    {
                        if (blnTopItem == true)
                        {
                            oListView.TopItem = oListView.Items[intCount];
                        }
                        oListView.Items[intCount].BackColor = Color.Orange;

                        oListView.Items[intCount].BackColor = oColor;

                        if (blnSelectedLine == true)
                        {
                            oListView.Items[intCount].Selected = true;
                            oListView.Items[intCount].Focused = true;
                        }
                        blnRet = true;
                        // Stops at the first match, so at most one row is coloured or selected.
                        break;
                    }
                }
            }

            if (blnSerchAll == true)
            {
                for (int intCount = 0; intCount < oListView.Items.Count; intCount++)
                {
                    // Substring match, ignoring case and surrounding spaces. Key "23" matches
                    // "ABC123". An empty key also matches the first row.
                    if (oListView.Items[intCount].SubItems[oListView.Columns.Count - intNumKeyCountEnd].Text.ToLower().Trim().Contains(
                        strDictKeyDetal.ToLower().Trim()))
                    {
                        if (blnTopItem == true)
                        {
                            oListView.TopItem = oListView.Items[intCount];
                        }
                        oListView.Items[intCount].BackColor = Color.Orange;

                        oListView.Items[intCount].BackColor = oColor;

                        if (blnSelectedLine == true)
                        {
                            oListView.Items[intCount].Selected = true;
                            oListView.Items[intCount].Focused = true;
                        }
                        blnRet = true;
                        break;
                    }
                }
            }

            return blnRet;

        }


    }
}
