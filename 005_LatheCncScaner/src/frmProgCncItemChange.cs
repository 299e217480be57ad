using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LatheCncScaner
{
    /// <summary>
    /// Formatka historii zmian programu obrabiarki
    /// </summary>
    public partial class frmProgCncItemChange : Form
    {
        private clsItem cItem;
        private clsFormObjectFillFunction cFormFunc;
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
            cItem = new clsItem();
            cFormFunc = new clsFormObjectFillFunction();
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
            // saved, ChangeDate when it was replaced (with the time, as one day can hold several).
            string strSQL = "select Convert(nvarchar(16), ChangeDate, 120) as [Data zmiany;ChangeDate:115:0::], " +
                            "Convert(nvarchar(16), ProgDate, 120) as [Data programu;ProgDate:115:0::], " +
                            "ProgDesc as [Opis programu;ProgDesc:140:0::], " +
                            "ProgNote as [Uwagi;ProgNote:140:0::], " +
                            "RecId as [Nr zmiany;RecId:0:0:K:] " +
                            "from jop_adn_item_cnc_prog_change(nolock) " +
                            "where ItemCode = @ItemCode and ProgNum = @ProgNum " +
                            "order by RecId desc";
            cFormFunc.FillListView(lstProgChange, strSQL, true, 40,
                new SqlParameter("@ItemCode", (object)mstrItemCode ?? DBNull.Value), new SqlParameter("@ProgNum", mintProgNum));
            cFormFunc.SetWidthFirstColumn(lstProgChange, Convert.ToInt32(lstProgChange.Font.Size));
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
            if (e.KeyCode == Keys.Enter)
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
