/*
 * Lists the CNC programs stored for one item code on the current lathe, and opens a detail form to
 * add, edit or view a program. Load builds the helper objects, adds a main-menu entry, restores
 * the checkbox setting and fills the list. The current item comes from the search dialog or from
 * first/back/next/last stepping and is kept in mstrItemCode. FillGrid reads that field, and the
 * detail form receives it. mstrStatusForm holds the mode that is handed to the detail form. A
 * one-second timer clears the message line after a set number of ticks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LatheCncScaner {
    public partial class frmProgCncItem : Form {

        public frmProgCncItem() {
            InitializeComponent();
        }
        /// <summary>
        /// Backed by a static field, so every instance of this form sees the same value; the Add
        /// toolbar button clears it.
        /// </summary>
        public string ItemCodeSerch {
            get { return mstrItemCodeSerch; }
            set { mstrItemCodeSerch = value; }
        }
        /// <summary>
        /// Also backed by a static field, so the value is shared across instances.
        /// </summary>
        public string StatusFromFormMessage {
            get { return mstrStatusFromFormMessage; }
            set { mstrStatusFromFormMessage = value; }
        }


        private const string FORM_NAME="frmProgCncItem";

        private clsPublicSQL cSQL;
        private clsFormObjectFillFunction cFormFunc;
        private clsError cErr;
        /// <summary>
        /// Static and set through SetObjectMainForm. Load and FormClosed use oMenuStrip, and the
        /// row-click path reads ofrmMain.Top, so both must be set before the form is shown.
        /// </summary>
        private static frmMain ofrmMain;
        private static MenuStrip oMenuStrip;
        private clsProgCncItem cProgCncItem;
        private clsPalyWave cPlayWave;
        private clsSerialPort mSerialPort;
        private clsAppIni cAppIni;
        private clsItem cItem;
        private clsFormObjectFillFunction cFillFun;

        /// <summary>
        /// True only while Load runs, so that setting chkProgItem.Checked from the stored value
        /// does not write that value straight back in chkProgItem_CheckedChanged.
        /// </summary>
        private bool mblnLoadForm = false;
        /// <summary>
        /// The item whose programs are listed; it stays empty until an item is found by search or
        /// stepping.
        /// </summary>
        private string mstrItemCode = "";
        public static string mstrItemCodeSerch = "";
        /// <summary>
        /// Takes "Start", "Add", "Edit" or "Show"; SerchItemCode checks it for "Add", and the
        /// detail form receives it.
        /// </summary>
        private string mstrStatusForm = "";
        public static string mstrStatusFromFormMessage = "";
        /// <summary>
        /// Index of the list row from the last selection change; -1 means no row. It must be reset
        /// whenever the list is reloaded, because old indices become invalid.
        /// </summary>
        private int mintItemsRowSelect=-1;
        
        /// <summary>
        /// Number of timer ticks the current message stays visible; the timer interval is 1000 ms,
        /// so this is roughly seconds.
        /// </summary>
        private int mintTimerMessageTimeShow = 0;
        private int mintTimerMessageTime = 0;

        /// <summary>
        /// Stores into static fields, so the last call wins for all instances of this form.
        /// </summary>
        public void SetObjectMainForm(frmMain oForm, MenuStrip oMenuStripForm) {
            ofrmMain = oForm;
            oMenuStrip = oMenuStripForm;
        }
        public string MenuName {
            get { return mstrMenuName; }
            set { mstrMenuName = value; }
        }
        public static string mstrMenuName;

        /// <summary>
        /// The helpers are created before ShowMessage, FillGrid and the settings read use them.
        /// SetStatusForm("Start") disables Edit and Delete until an item is shown. The first
        /// FillGrid runs with an empty item code.
        /// </summary>
        private void frmProgCncItem_Load(object sender, EventArgs e) {
            cErr = new clsError();
            cSQL = new clsPublicSQL();
            cProgCncItem = new clsProgCncItem(this);
            cFormFunc = new clsFormObjectFillFunction();
            cPlayWave = new clsPalyWave();
            cAppIni = new clsAppIni();
            cItem = new clsItem();
            cFillFun = new clsFormObjectFillFunction();
            mSerialPort = new clsSerialPort();

            mblnLoadForm=true;

            MenuName = "Kartoteka programów";
            clsFormParam clsLoadFormParam = new clsFormParam();
            // Adds this form to the main window's drop-down menu under the key
            // "mnuMainWin_ItemProgCnc" with image 5. frmProgCncItem_FormClosed removes the entry by
            // the same key, so the two keys must stay equal.
            ToolStripMenuItem oMenuItemMainWindow = clsLoadFormParam.AddDropDownItemsMenu(oMenuStrip, "mnuMainWindow", MenuName, "mnuMainWin_ItemProgCnc", imgList, 5);
            // Clicking this form's entry in the main menu only brings the form to the front.
            oMenuItemMainWindow.Click += new System.EventHandler(this.mnuMenuItemSub_Click);

            ShowMessage("Kartoteka programów Obrabiarki", false, 3);
            ClearDataOnForm();
            SetStatusForm("Start");
            
            // Read while mblnLoadForm is still true, so the CheckedChanged handler does not save
            // the value again.
            string strValueChkProgItem = cAppIni.GetRejestrValue("ItemSerch-ProgItem");
            chkProgItem.Checked = cSQL.TBool(strValueChkProgItem);
            FillGrid();
            txtItemCode.Select();
            
            mblnLoadForm = false;
        }
        private void TolBtnExit_Click(object sender, EventArgs e) {
            this.Close();
        }
        private void mnuMenuItemSub_Click(object sender, EventArgs e) {
            this.BringToFront();
        }
        /// <summary>
        /// Undoes Load's registration: it removes the form from the open-form collection by its
        /// Name and removes the menu entry by the same key Load used.
        /// </summary>
        private void frmProgCncItem_FormClosed(object sender, FormClosedEventArgs e) {
            clsFormParam clsClosedFormParam = new clsFormParam();
            clsClosedFormParam.RemoveMcolObjectForm(this.Name);
            clsClosedFormParam.ClearMenuDropDownItem(oMenuStrip, "mnuMainWindow", "mnuMainWin_ItemProgCnc");
        }

        /// <summary>
        /// Both branches set the same text and show time; only the colour differs, purple when
        /// blnErr is set and dark blue otherwise. Resetting the tick counter means a new message
        /// restarts the countdown.
        /// </summary>
        public void ShowMessage(string strMsg, bool blnErr, int intTimeShow) {
            if (blnErr == true) {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = Color.Purple;
                mintTimerMessageTimeShow = intTimeShow;
            } else {
                lblMessage.Text = strMsg;
                lblMessage.ForeColor = Color.DarkBlue;
                mintTimerMessageTimeShow = intTimeShow;
            }
            mintTimerMessageTime = 0;
            timTimerMessage.Enabled = true;
        }
        /// <summary>
        /// For example, with intTimeShow 3 the text clears on the third tick, about three seconds
        /// later. A show time of 0 or less clears it on the first tick.
        /// </summary>
        private void timTimerMessage_Tick(object sender, EventArgs e) {
            mintTimerMessageTime = mintTimerMessageTime + 1;
            if (mintTimerMessageTime >= mintTimerMessageTimeShow) {
                lblMessage.Text = "";
                timTimerMessage.Enabled = false;
                mintTimerMessageTime = 0;
            }
        }

        /// <summary>
        /// Clears only the item fields; the program list keeps its rows until FillGrid runs.
        /// </summary>
        private void ClearDataOnForm() {
            txtItemCode.Text = "";
            lblItemCodeDat.Text = "";
            lblItemNameDat.Text = "";

        }

        /// <summary>
        /// ListView.Clear drops the columns as well as the rows, so the fill call rebuilds both.
        /// The selection index is reset because the old row positions no longer exist.
        /// </summary>
        public void FillGrid() {
            lstProgCnc.Clear();
            mintItemsRowSelect = -1;
            string strSqlGetFillGrid;
            bool blnOnlyFirstItem;
            
            // The arguments are joined in order: the item code passed through cSQL.TString, the
            // lathe number, then the user sign.
            strSqlGetFillGrid = "exec jop_cnc_grd_prog_item " + 
                                         cSQL.TString(mstrItemCode)+","+
                                         clsPublicVariables.gintLatheNum.ToString()+","+
                                         clsPublicVariables.gintUserSign;
            blnOnlyFirstItem = true;
            cFillFun.FillListView(lstProgCnc, strSqlGetFillGrid, blnOnlyFirstItem, 40);

            // Every row gets image index 6 of imgList, the entry keyed "DRAG1PG.ICO".
            for (int i = 0; i < lstProgCnc.Items.Count; i++) {
                lstProgCnc.Items[i].ImageIndex = 6;
            }
            cFillFun.SetWidthFirstColumn(lstProgCnc ,Convert.ToInt32(lstProgCnc.Font.Size));
        }
        /// <summary>
        /// Colours light green the row whose column 1 text equals the program number, using the
        /// same call as the row-click path.
        /// </summary>
        public void SelectLineGrid(int intProgNum) {
            cFillFun.SelectLineGridColor(lstProgCnc, intProgNum.ToString(), 1, Color.LightGreen, false, false, false);
        }

        private void btnSerchItemCode_Click(object sender, EventArgs e) {
            SerchItemCode();
        }
        /// <summary>
        /// The search dialog receives txtItemCode, and the code is read back from that box after
        /// the modal dialog closes. The dialog opens only when CheckOpenFormNameObject returns
        /// true.
        /// </summary>
        private void SerchItemCode() {
            clsFormParam clsOpenFormParam = new clsFormParam();
            frmItemSerch fSerchItem = new frmItemSerch();
            if (clsOpenFormParam.CheckOpenFormNameObject(fSerchItem.Name) == true) {
                fSerchItem.SetObjectItemsForm(txtItemCode);
                fSerchItem.SetObjectMainForm(ofrmMain, oMenuStrip);
                fSerchItem.SetFatherFormNum(this.Name);
                clsOpenFormParam.AddMcolObjectForm(fSerchItem, fSerchItem.Name);
                fSerchItem.ShowDialog();
                fSerchItem.Dispose();

                string strItemInputCode = txtItemCode.Text;
                string strItemName = "";
                // If the item name lookup fails, the labels, mstrItemCode and the list keep their
                // previous values.
                if (cItem.GetItemName(strItemInputCode, ref strItemName) == true) {
                    lblItemCodeDat.Text = strItemInputCode;
                    lblItemNameDat.Text = strItemName;
                    mstrItemCode = strItemInputCode;
                    FillGrid();

                    // After Add, choosing an item opens the detail form straight away. Program
                    // number -1 and an empty file name mark a new program.
                    if (mstrStatusForm == "Add") {
                        int intProgNum = -1;
                        string strProgFileName = "";
                        frmProgCncItemDetal fProgItemDetal = new frmProgCncItemDetal();
                        if (clsOpenFormParam.CheckOpenFormNameObject(fProgItemDetal.Name) == true) {
                            clsOpenFormParam.AddMcolObjectForm(fProgItemDetal, fProgItemDetal.Name);
                            fProgItemDetal.SetStartFormItem(mstrItemCode, intProgNum, strProgFileName, mstrStatusForm);
                            fProgItemDetal.SetObjectFatherForm(this);
                            fProgItemDetal.ShowDialog();
                            fProgItemDetal.Dispose();
                        }
                    }
                    TolBtnEdit.Enabled = true;
                    TolBtnDel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Also fires when a row is deselected, so the stored index is only the most recently
        /// changed row.
        /// </summary>
        private void lstProgCnc_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            mintItemsRowSelect = e.Item.Index;
        }
        /// <summary>
        /// A click counts only inside the first column, minus 7 pixels per digit of the row count.
        /// For example, with 25 rows (2 digits, 14 px) and a first column 100 px wide, X must be
        /// from 4 to 85. With five or more digits no case matches and the margin is 0.
        /// </summary>
        private void lstProgCnc_MouseClick(object sender, MouseEventArgs e) {
            int intColumnsWidth = lstProgCnc.Columns[0].Width;
            int intWidthlength = lstProgCnc.Items.Count;
            int intWidthlengthTAB = 0;
            switch (intWidthlength.ToString().Length) {
                case 1: intWidthlengthTAB = 7;
                    break;
                case 2: intWidthlengthTAB = 14;
                    break;
                case 3: intWidthlengthTAB = 21;
                    break;
                case 4: intWidthlengthTAB = 28;
                    break;
            }

            if (e.X > 3 && e.X < (intColumnsWidth - intWidthlengthTAB)) {
                // The row index comes from ItemSelectionChanged, which also fires on deselection,
                // so it can still point at a row that is no longer selected. It is reset to -1
                // whenever FillGrid reloads the list.
                if (mintItemsRowSelect >= 0) {

                    mstrStatusForm = "Show";

                    // The last column holds the program number and the one before it the file
                    // name; Convert.ToInt32 throws if that cell is not an integer.
                    int intProgNum = Convert.ToInt32(lstProgCnc.Items[mintItemsRowSelect].SubItems[lstProgCnc.Columns.Count - 1].Text);
                    string strProgFileName = lstProgCnc.Items[mintItemsRowSelect].SubItems[lstProgCnc.Columns.Count - 2].Text;

                    cFillFun.SelectLineGridColor(lstProgCnc, intProgNum.ToString(), 1, Color.LightGreen, false, false, false);

                    frmProgCncItemDetal fProgItemDetal = new frmProgCncItemDetal();
                    clsFormParam clsOpenFormParam = new clsFormParam();
                    if (clsOpenFormParam.CheckOpenFormNameObject(fProgItemDetal.Name) == true) {
                        clsOpenFormParam.AddMcolObjectForm(fProgItemDetal, fProgItemDetal.Name);
                        fProgItemDetal.SetStartFormItem(mstrItemCode, intProgNum, strProgFileName, mstrStatusForm);
                        // Only this Show path passes the main form's Top to the detail form.
                        fProgItemDetal.SetTopFormMain(ofrmMain.Top);
                        fProgItemDetal.SetObjectFatherForm(this);
                        fProgItemDetal.ShowDialog();
                        fProgItemDetal.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the item's Name, so the cases must match the Name values set in the
        /// designer. TolBtnExit matches no case because its own Click handler closes the form.
        /// </summary>
        private void toolStripMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Name) {
                case "TolBtnAdd":
                    // Add clears the item and reloads an empty list; the new program is created
                    // later, once SerchItemCode finds an item while the status is "Add".
                    SetStatusForm("Add");

                    mintItemsRowSelect = -1;
                    mstrItemCode = "";
                    mstrItemCodeSerch = "";
                    ClearDataOnForm();
                    FillGrid();
                    TolBtnEdit.Enabled = false;
                    TolBtnDel.Enabled = false;
                    break;
                case "TolBtnEdit":
                    if (mintItemsRowSelect >= 0) {

                        // Reads the same column layout as the row-click path.
                        int intProgNum = Convert.ToInt32(lstProgCnc.Items[mintItemsRowSelect].SubItems[lstProgCnc.Columns.Count - 1].Text);
                        string strProgFileName = lstProgCnc.Items[mintItemsRowSelect].SubItems[lstProgCnc.Columns.Count - 2].Text;

                        mstrStatusForm = "Edit";
                        frmProgCncItemDetal fProgItemDetal = new frmProgCncItemDetal();
                        clsFormParam clsOpenFormParam = new clsFormParam();
                        if (clsOpenFormParam.CheckOpenFormNameObject(fProgItemDetal.Name) == true) {
                            clsOpenFormParam.AddMcolObjectForm(fProgItemDetal, fProgItemDetal.Name);
                            fProgItemDetal.SetStartFormItem(mstrItemCode, intProgNum, strProgFileName, mstrStatusForm);
                            fProgItemDetal.SetObjectFatherForm(this);
                            fProgItemDetal.ShowDialog();
                            fProgItemDetal.Dispose();
                        }

                    } else {
                        ShowMessage("Brak wybranego programu do edycji", false, 3);
                    }
                    break;
                case "TolBtnDel":
                    if (mintItemsRowSelect >= 0) {
                        // With a row selected, Delete only shows a message and changes no data.
                        ShowMessage("Brak Funkcjonalność dla wersji", false, 3);
                    } else {
                        ShowMessage("Brak wybranego programu do usunięcie", false, 3);
                    }
                    break;
                case "TolBtnSerch":
                    SerchItemCode();
                    break;
                case "TolBtnFirst":
                    // The F, B, N and L codes select the first, previous, next and last item
                    // relative to mstrItemCode.
                    SerchItems(mstrItemCode, "F");
                    break;
                case "TolBtnBack":
                    SerchItems(mstrItemCode, "B");
                    break;
                case "TolBtnNext":
                    SerchItems(mstrItemCode, "N");
                    break;
                case "TolBtnLast":
                    SerchItems(mstrItemCode, "L");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Add and Edit only record the mode. Start disables Edit and Delete, and Show enables
        /// them. Any other value is ignored.
        /// </summary>
        private void SetStatusForm(string strStatusForm) {
            switch (strStatusForm) {
                case "Add":
                    mstrStatusForm = strStatusForm;
                    break;
                case "Edit":
                    mstrStatusForm = strStatusForm;
                    break;
                case "Start":
                    TolBtnEdit.Enabled = false;
                    TolBtnDel.Enabled = false;
                    mstrStatusForm = strStatusForm;
                    break;
                case "Show":
                    TolBtnEdit.Enabled = true;
                    TolBtnDel.Enabled = true;
                    mstrStatusForm = strStatusForm;
                    break;
            }
        }

        private void SerchItems(string strItemCode, string strSerchStat) {
            string strMsg = "";
            string strOutItemCode = "";
            string strChkProgItem = "N";
            bool blnOutSerchStat = false;
            
            // The checkbox state is passed as a string flag along with the current item and the
            // direction code.
            strChkProgItem = cSQL.TBoolToString(chkProgItem.Checked);
            if (cProgCncItem.GetSerchItems(strItemCode, strSerchStat,strChkProgItem,
                                           ref strOutItemCode, ref strMsg, ref blnOutSerchStat) == true) {
                // On success mstrItemCode is replaced even by an empty result. An empty result
                // leaves the list as it was and shows an error for two seconds. The success text
                // is shown only when blnOutSerchStat is true. If the lookup returns false, nothing
                // changes.
                mstrItemCode = strOutItemCode;
                if (strOutItemCode != "") {
                    SetItemsDataOnForm(strOutItemCode);
                    if (blnOutSerchStat==true) {
                        ShowMessage(strMsg, false, 2);
                    }
                } else {
                    ShowMessage("Nie został znaleziony żaden indeks. Przesuniecie nie możliwe", true, 2);
                }
            }
        }
        /// <summary>
        /// Fills the item fields, reloads the list and switches to Show mode only when the item
        /// name lookup succeeds; otherwise the form is left as it was.
        /// </summary>
        private void SetItemsDataOnForm(string strItemCode) {
            string strItemName="";
            
            if(cItem.GetItemName(strItemCode, ref strItemName)==true){
                txtItemCode.Text = strItemCode;
                lblItemCodeDat.Text = strItemCode;
                lblItemNameDat.Text = strItemName;
                mstrItemCode = strItemCode;
                FillGrid();
                SetStatusForm("Show");
            }
        }

        /// <summary>
        /// Saves "Y" or "N" under the key Load reads, so the choice persists to the next load. The
        /// save is skipped while Load sets the box.
        /// </summary>
        private void chkProgItem_CheckedChanged(object sender, EventArgs e) {
            string strValueChk = "N";
            if (mblnLoadForm == false) {
                if (chkProgItem.Checked == true) {
                    strValueChk = "Y";
                    cAppIni.SaveRejestrValue("ItemSerch-ProgItem", strValueChk);
                } else {
                    strValueChk = "N";
                    cAppIni.SaveRejestrValue("ItemSerch-ProgItem", strValueChk);
                }
            }
        }


    }
}
