// Written for this repository in place of the missing form frmProgCncItemChange (opened from
// frmProgCncItemDetal, menu "Historia zmian"): it lists the recorded versions of one program from
// jop_adn_item_cnc_prog_change and opens the chosen one in frmProgCncItemChangeProg.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LatheCncScaner
{
    /// <summary>
    /// Formatka historii zmian programu obrabiarki
    /// </summary>
    public partial class frmProgCncItemChange : Form
    {
        private const string FORM_NAME = "frmProgCncItemChange";
        private clsError cErr;
        private clsItem cItem;
        private clsFormObjectFillFunction cFormFunc;
        private clsConnect oConect;
        private string mstrItemCode;
        private int mintProgNum;
        /// <summary>
        /// The parent is static, like in frmProgCncItemChangeProg, and is handed on to it.
        /// </summary>
        private static frmProgCncItem ofrmFatherForm;

        public frmProgCncItemChange()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before the form is shown, because Load lists the changes of this program.
        /// </summary>
        public void SetStartFormItem(string strItemCode, int intProgNum)
        {
            mstrItemCode = strItemCode;
            mintProgNum = intProgNum;
        }
        public void SetObjectFatherForm(frmProgCncItem oForm)
        {
            ofrmFatherForm = oForm;
        }
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmProgCncItemChange_Load(object sender, EventArgs e)
        {
            cErr = new clsError();
            cItem = new clsItem();
            cFormFunc = new clsFormObjectFillFunction();
            oConect = new clsConnect();
            string strItemName = "";

            lblItemCodeDat.Text = mstrItemCode;
            lblProgNum.Text = mintProgNum.ToString();
            cItem.GetItemName(mstrItemCode, ref strItemName);
            lblItemNameDat.Text = strItemName;
            FillGrid();
            if (lstProgChange.Items.Count == 0)
            {
                ofrmFatherForm.ShowMessage("Brak zapisanych zmian programu", false, 3);
            }
        }
        private void frmProgCncItemChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsFormParam cFormParam = new clsFormParam();
            // Removes this form from the shared open-forms register, where the caller added it.
            cFormParam.RemoveMcolObjectForm(this.Name);
        }

        /// <summary>
        /// The list, newest change first. The last (hidden) column holds the RecId of the change.
        /// </summary>
        private void FillGrid()
        {
            lstProgChange.Clear();
            // Each row is the version that was replaced: ProgDate is when that version was
            // saved, ChangeDate when it was replaced.
            string strSQL = "select ChangeDate as [Data zmiany;ChangeDate:115:0::], " +
                            "ProgDate as [Data programu;ProgDate:115:0::], " +
                            "ProgDesc as [Opis programu;ProgDesc:140:0::], " +
                            "ProgNote as [Uwagi;ProgNote:140:0::], " +
                            "RecId as [Nr zmiany;RecId:0:0:K:] " +
                            "from jop_adn_item_cnc_prog_change(nolock) " +
                            "where ItemCode = @ItemCode and ProgNum = @ProgNum " +
                            "order by RecId desc";
            SqlCommand oCommand = new SqlCommand(strSQL, oConect.Connection);
            oCommand.Parameters.AddWithValue("@ItemCode", (object)mstrItemCode ?? DBNull.Value);
            oCommand.Parameters.AddWithValue("@ProgNum", mintProgNum);
            FillListViewCommand(lstProgChange, oCommand, true, 40);
            cFormFunc.SetWidthFirstColumn(lstProgChange, Convert.ToInt32(lstProgChange.Font.Size));
        }

        /// <summary>
        /// clsFormObjectFillFunction.FillListView for a command with parameters: the same column
        /// captions "Header;Key:Width:Align:Type" (type "K" hides the column), the same "Lp."
        /// first column. A date is shown with its time, since one day can hold several changes.
        /// </summary>
        private void FillListViewCommand(ListView oListView, SqlCommand oCommand, bool blnFirstColumnLP, int intWidthFirstColumnLp)
        {
            try
            {
                DataTable dt = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter(oCommand);
                da.Fill(dt);

                ColumnHeader ch;
                if (blnFirstColumnLP == true)
                {
                    ch = new ColumnHeader();
                    ch.Text = "Lp.";
                    ch.Width = intWidthFirstColumnLp;
                    ch.Tag = "key";
                    oListView.Columns.Add(ch);
                }
                foreach (DataColumn dcColums in dt.Columns)
                {
                    ch = new ColumnHeader();
                    string[] strArray = dcColums.Caption.Split(':');
                    ch.Text = strArray[0].Split(';')[0];
                    if (strArray.Length > 1)
                    {
                        ch.Width = Convert.ToInt32(strArray[1]);
                    }
                    if (strArray.Length > 2)
                    {
                        ch.TextAlign = (HorizontalAlignment)Convert.ToInt32(strArray[2]);
                    }
                    if (strArray.Length > 3 && strArray[3] == "K")
                    {
                        ch.Width = 0;
                    }
                    oListView.Columns.Add(ch);
                }

                int intNumPositionLp = 0;
                int intShift = blnFirstColumnLP ? 1 : 0;
                foreach (DataRow dtRow in dt.Rows)
                {
                    intNumPositionLp++;
                    string[] arr = new string[oListView.Columns.Count];
                    if (blnFirstColumnLP == true)
                    {
                        arr[0] = intNumPositionLp.ToString();
                    }
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (dtRow[i] is DateTime)
                        {
                            arr[i + intShift] = ((DateTime)dtRow[i]).ToString("yyyy-MM-dd HH:mm");
                        }
                        else
                        {
                            arr[i + intShift] = dtRow[i].ToString();
                        }
                    }
                    oListView.Items.Add(new ListViewItem(arr));
                }
            }
            catch (Exception err)
            {
                cErr.SaveErrLog(err.Message + ":FillListViewCommand:" + FORM_NAME);
            }
        }

        private void mnuShowProg_Click(object sender, EventArgs e)
        {
            ShowProgChange();
        }
        private void lstProgChange_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowProgChange();
        }
        private void lstProgChange_KeyDown(object sender, KeyEventArgs e)
        {
            // 13 is the Enter key.
            if (e.KeyValue == 13)
            {
                ShowProgChange();
            }
        }

        /// <summary>
        /// Opens the program version of the selected row: its RecId (last column) and change date.
        /// </summary>
        private void ShowProgChange()
        {
            ListView.SelectedListViewItemCollection lstSelected = lstProgChange.SelectedItems;
            if (lstSelected.Count == 1)
            {
                int intRecId = Convert.ToInt32(lstSelected[0].SubItems[lstProgChange.Columns.Count - 1].Text);
                string strRecData = lstSelected[0].SubItems[1].Text;
                frmProgCncItemChangeProg ofrm = new frmProgCncItemChangeProg();
                clsFormParam cFormParam = new clsFormParam();
                if (cFormParam.CheckOpenFormNameObject(ofrm.Name) == true)
                {
                    cFormParam.AddMcolObjectForm(ofrm, ofrm.Name);
                    ofrm.SetStartFormItem(intRecId, strRecData);
                    ofrm.SetObjectFatherForm(ofrmFatherForm);
                    ofrm.ShowDialog();
                }
            }
            else
            {
                ofrmFatherForm.ShowMessage("Brak wybranej zmiany programu", false, 3);
            }
        }
    }
}
