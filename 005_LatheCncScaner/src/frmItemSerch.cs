/*
 * Lets the user look up an item code in a list filled by a stored procedure, then writes the
 * chosen code into a text box owned by the caller and closes. Before the form is shown, the caller
 * passes in the main form, which is used to place this dialog, and the target text box through the
 * setter methods. Every typed key, filter change or column click reruns ShowItemSerch, which sends
 * the filters together with the index of the searched column. That column is marked by image 0 in
 * its header. The chosen column and both check boxes are saved as registry values and read back on
 * load.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LatheCncScaner
{
    public partial class frmItemSerch : Form
    {
        private const string FORM_NAME = "frmItemSerch";
        /// <summary>
        /// Static, so every instance shares it through MenuName.
        /// </summary>
        public static string mstrMenuName;
        /// <summary>
        /// Static, so the latest SetObjectMainForm call applies to all instances. Load reads its
        /// position, so it must be set before the form is shown.
        /// </summary>
        static frmMain ofrmMain;
        static MenuStrip oMenuStrip;
        clsPublicSQL cSQL;
        clsFormObjectFillFunction cFillFun;
        clsAppIni cAppIni;
        /// <summary>
        /// True only while Load runs the first fill. Handlers that check it skip writing registry
        /// values during that time.
        /// </summary>
        bool mblnFormLoad;
        /// <summary>
        /// -1 means no column is saved, and ShowItemSerch then uses the marked header or column 1.
        /// </summary>
        int minColSerch = -1;//Indeks elemu listy w którym przyszukujemy.
        int mintEmplNum;
        /// <summary>
        /// Must be set through SetObjectItemsForm before an item is accepted, because
        /// AkceptItemCode writes to it directly.
        /// </summary>
        TextBox moTxtItemCode;//do wpisywania
        public frmItemSerch()
        {
            InitializeComponent();
        }

        public string MenuName
        {
            get { return mstrMenuName; }
            set { mstrMenuName = value; }
        }

        public void SetObjectItemsForm(TextBox oTextBox)
        {
            moTxtItemCode = oTextBox;
        }


        public void SetObjectMainForm(frmMain oForm, MenuStrip oMenuStripForm)
        {
            ofrmMain = oForm;
            oMenuStrip = oMenuStripForm;
        }

        public void SetStartParamForm(int intEmplNum)
        {
            mintEmplNum = intEmplNum;
        }

        private string strFormNumFather;
        public void SetFatherFormNum(string strFormNameFather)
        {
            strFormNumFather = strFormNameFather;
        }

        private void frmProjectSerch_Load(object sender, EventArgs e)
        {
            cFillFun = new clsFormObjectFillFunction();
            cSQL = new clsPublicSQL();
            cAppIni = new clsAppIni();
            // These offsets take effect because the designer sets StartPosition to Manual.
            this.Left = ofrmMain.Left + 240;
            this.Top = ofrmMain.Top + 120;
            String sValue = "";
            sValue = cAppIni.GetRejestrValue("ItemSerch-SerchAll");
            chkSerchAll.Checked = cSQL.TBool(sValue);
            sValue = cAppIni.GetRejestrValue("ItemSerch-ColSerch");
            // A missing or non-numeric value leaves minColSerch at -1.
            if (cSQL.IsNumeric(sValue))
            {
                minColSerch = Convert.ToInt32(sValue);
            }
            sValue = cAppIni.GetRejestrValue("ItemSerch-ProgItem");
            chkProgItem.Checked = cSQL.TBool(sValue);
            mblnFormLoad = true;
            FillCommboBoxOnForm();
            ShowItemSerch();
            txtKeySerch.Select();
            mblnFormLoad = false;
        }


        public void FillCommboBoxOnForm()
        {
            // The group list is loaded by passing the form name and the combo box name to the
            // procedure.
            string sSQLString = "exec jop_cnc_cmb " + cSQL.TString(this.Name) + "," + cSQL.TString("dtcGroup");
            cFillFun.FillCombBoxFromSQL(dtcGroup, sSQLString, -1);
        }

        public void ShowItemSerch()
        {
            string sKeyString = txtKeySerch.Text;
            string sSearchAllFlag = cSQL.TBoolToString(chkSerchAll.Checked);
            int intMaster_no = Convert.ToInt32(dtcGroup.SelectedValue);
            string sProg_item_flag = cSQL.TBoolToString(chkProgItem.Checked);
            int iIndex = 1;
            // A saved column overrides any header mark. All icons are cleared, so the scan below
            // finds none and iIndex stays at minColSerch; for example, a saved 3 sends 3 to the
            // procedure.
            if (minColSerch >= 0)
            {
                for (int i = 0; i < lstItemCodeSerch.Columns.Count; i++)
                {
                    lstItemCodeSerch.Columns[i].ImageIndex = -1;
                }
                iIndex = minColSerch;
            }
            // The scan reads the headers from the previous fill, because Clear below removes
            // columns as well as items and FillListView rebuilds them. On first open there are no
            // columns, so iIndex stays 1.
            for (int i = 0; i < lstItemCodeSerch.Columns.Count; i++)
            {
                if (lstItemCodeSerch.Columns[i].ImageIndex == 0)
                {
                    iIndex = i;
                    break;
                }
            }
            lstItemCodeSerch.Clear();
            // The arguments are, in order: column index, key text, contains flag, group number and
            // program-item flag.
            String sSQLString = "exec jop_cnc_grd_item_serch " + iIndex.ToString() + "," + cSQL.TString(sKeyString) +
                                "," + cSQL.TString(sSearchAllFlag) + "," + intMaster_no.ToString() + "," + cSQL.TString(sProg_item_flag);
            bool bAdSettings = true;
            cFillFun.FillListView(lstItemCodeSerch,sSQLString,bAdSettings, 0);
            if (!(lstItemCodeSerch.Items.Count < 0))
            {
                // Marks the searched column in the rebuilt headers so the next call's scan can
                // find it.
                lstItemCodeSerch.Columns[iIndex].ImageIndex = 0;
            }
        }

        private void btnFiltr_Click(object sender, EventArgs e)
        {
            ShowItemSerch();
        }

        private void btnAkcept_Click(object sender, EventArgs e)
        {
            AkceptItemCode();
        }

        private void AkceptItemCode()
        {
            String sItemCode = "";
            var oLVSelectItem = lstItemCodeSerch.SelectedItems;
            if (oLVSelectItem.Count > 0)
            {
                // The code is taken from the last column of the first selected row. With no row
                // selected, the caller's box receives an empty string.
                sItemCode = oLVSelectItem[0].SubItems[lstItemCodeSerch.Columns.Count - 1].Text;
            }
            moTxtItemCode.Text = sItemCode;
            Close();            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstItemCodeSerch_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clearing the key raises TextChanged, which refreshes the list once with the previous
            // column before the new one is stored.
            txtKeySerch.Text = "";
            int intColIndex = e.Column;
            for (int i = 0; i < lstItemCodeSerch.Columns.Count; i++)
            {
                lstItemCodeSerch.Columns[i].ImageIndex = -1;
            }
            lstItemCodeSerch.Columns[intColIndex].ImageIndex = 0;
            if (!mblnFormLoad) {
                minColSerch = intColIndex;// zapisuje indeks tak aby przy kolejnym wywolaniu okna serch zostal zaznaczony ten sam element co przy poprzednim wyświetleniu 
                cAppIni.SaveRejestrValue("ItemSerch-ColSerch", intColIndex.ToString());
            }
            ShowItemSerch();
            txtKeySerch.Select();
            // Columns 0 to 2 accept a typed key. After a click on column 3 or later, the key box
            // becomes read-only and stays empty.
            if (intColIndex > 2)
            {
                txtKeySerch.ReadOnly = true;
            }
            else
            {
                txtKeySerch.ReadOnly = false;
            }
           

        }

        private void chkSerchAll_CheckedChanged(object sender, EventArgs e)
        {
            // The list is refreshed first. The Y/N choice is then stored unless the form is
            // loading, and Load reads it back through TBool.
            ShowItemSerch();
            txtKeySerch.Select();
            string Zapis = "N";
            if (!mblnFormLoad) {
                if (chkSerchAll.Checked)
                {
                    Zapis = "Y";
                    cAppIni.SaveRejestrValue("ItemSerch-SerchAll", Zapis);
                }
                else
                {
                    Zapis = "N";
                    cAppIni.SaveRejestrValue("ItemSerch-SerchAll", Zapis);
                }
            }
        }

        private void txtKeySerch_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke runs the procedure again with the current text.
            ShowItemSerch();
        }

        private void lstItemCodeSerch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AkceptItemCode();
        }

        private void lstItemCodeSerch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter accepts the selected row in the same way as a double click.
            if (e.KeyCode == Keys.Enter)
            {
                AkceptItemCode();
            }
        }

        private void frmItemSerch_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsFormParam oFormParam = new clsFormParam();
            // Runs on every close, whether the user accepts or cancels, and passes this form's
            // Name to clsFormParam.
            oFormParam.RemoveMcolObjectForm(this.Name);
        }

        private void chkProgItem_CheckedChanged(object sender, EventArgs e)
        {
            // Works like the contains check box, but it feeds the fifth procedure argument and the
            // ItemSerch-ProgItem value.
            ShowItemSerch();
            txtKeySerch.Select();
            string Zapis = "N";
            if (!mblnFormLoad)
            {
                if (chkProgItem.Checked)
                {
                    Zapis = "Y";
                    cAppIni.SaveRejestrValue("ItemSerch-ProgItem", Zapis);
                }
                else
                {
                    Zapis = "N";
                    cAppIni.SaveRejestrValue("ItemSerch-ProgItem", Zapis);
                }
            }

        }
    }
}
