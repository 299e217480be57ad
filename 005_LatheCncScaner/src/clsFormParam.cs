/*
 * Keeps a process-wide registry of open forms and edits the items in menu drop-downs. Both
 * collections are static, so every instance, even one created for a single call, reads and writes
 * the same data. lstFormOpen holds plain form names, and mcolObjectsForm holds two-slot arrays
 * pairing an object with its form UID. The Check methods answer whether a name is present, and the
 * Add and Remove methods register and drop entries. The menu helpers find a top-level item by its
 * Name and then add one child under it or remove one child from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LatheCncScaner
{
    class clsFormParam
    {
        private static List<String> lstFormOpen = new List<String>();

        /// <summary>
        /// Both get and set reach the static list, so assigning a list here replaces the registry
        /// for all instances.
        /// </summary>
        public List<object[]> McolObjectForm
        {
            set
            {
                mcolObjectsForm = value;
            }
            get
            {
                return mcolObjectsForm;
            }
        }

        private static List<object[]> mcolObjectsForm = new List<object[]>();
        private static String mstrFormOnFrontUse;

        /// <summary>
        /// This property is also backed by a static field, so its value is shared across instances;
        /// it starts as null.
        /// </summary>
        public String FormOnFrontUse
        {
            set
            {
                mstrFormOnFrontUse = value;
            }
            get
            {
                return mstrFormOnFrontUse;
            }
        }

        public clsFormParam()
        {

        }

        /// <summary>
        /// Returns the object of the first pair whose UID text equals strFormName, or null when
        /// none matches; any later duplicates are never returned.
        /// </summary>
        public object GetFormOPenObject(string strFormName)
        {
            object objRet = null;

            for (int i = 0; i < mcolObjectsForm.Count; i++)
            {
                object[] aobjItem = new object[2];
                aobjItem = mcolObjectsForm[i];

                if (aobjItem[1].ToString() == strFormName)
                {
                    objRet = aobjItem[0];
                    break;
                }
            }

            return objRet;
        }

        public void AddMcolObjectForm(object oObjectClass, string oFormUID)
        {
            object[] aobjItem = new object[2];
            aobjItem[0] = oObjectClass;
            aobjItem[1] = oFormUID;

            // There is no duplicate check, so adding the same UID twice stores two pairs.
            mcolObjectsForm.Add(aobjItem);
        }

        /// <summary>
        /// Removes every pair whose UID matches, not only the first one.
        /// </summary>
        public void RemoveMcolObjectForm(string oFormUID)
        {
            for (int i = 0; i < mcolObjectsForm.Count; i++)
            {
                object[] aobjItem = new object[2];
                aobjItem = mcolObjectsForm[i];

                if (aobjItem[1].ToString() == oFormUID)
                {
                    // The entry that slides into slot i is checked next.
                    mcolObjectsForm.Remove(aobjItem);
                    i--;
                }
            }
        }

        public bool CheckOpenFormNameObject(String strFormName)
        {
            bool blnRet = true;

            // Scans the whole list without stopping early; the result is true when no pair carries
            // the name, so true means the form is not registered.
            for (int i = 0; i < mcolObjectsForm.Count; i++)
            {
                if (mcolObjectsForm[i][1].ToString() == strFormName)
                {
                    blnRet = false;
                }
            }

            return blnRet;
        }

        public void AddNewOpenFormName(string strFormName)
        {
            // Duplicates are kept, and RemoveNewOpenFormName later drops every copy of the name.
            lstFormOpen.Add(strFormName);
        }

        public void RemoveNewOpenFormName(string strFormName)
        {
            for (int i = 0; i < lstFormOpen.Count; i++)
            {
                if (lstFormOpen[i] == strFormName)
                {
                    // List.Remove drops the first equal entry, which is the one at index i because
                    // earlier entries did not match; i-- then rechecks the entry that shifted into
                    // that slot.
                    lstFormOpen.Remove(strFormName);
                    i--;
                }
            }
        }

        public bool CheckOpenFormName(string strFormName)
        {
            // As in CheckOpenFormNameObject, true means the name is absent from the list.
            bool blnRet = true;

            for (int i = 0; i < lstFormOpen.Count; i++)
            {
                if (lstFormOpen[i] == strFormName)
                {
                    blnRet = false;
                }
            }

            return blnRet;
        }

        public void ClearMenuDropDownItem(MenuStrip oMenuStripForm, string strMenuFather, string strMenuChildKill)
        {
            MenuStrip oMain = oMenuStripForm;
            ToolStripMenuItem tsiItem = new ToolStripMenuItem();
            int MainIndex = -1;
            
            // Finds the first top-level item with the given Name; when there is none, MainIndex
            // stays -1 and nothing is removed.
            for (int i = 0; i < oMain.Items.Count; i++)
            {
                if (oMain.Items[i].Name == strMenuFather)
                {
                    MainIndex = i;
                    break;
                }
            }

            if (MainIndex >= 0)
            {
                tsiItem = (ToolStripMenuItem)oMain.Items[MainIndex];

                ToolStripMenuItem tsiMenuItem = new ToolStripMenuItem();
                int intTsiMenuItemCount = tsiItem.DropDownItems.Count;

                for (int i = 0; i < intTsiMenuItemCount; i++)
                {
                    // Once a child is removed, the count drops below the starting count and this
                    // guard skips every remaining pass, so at most the first matching child is
                    // removed and the index never runs past the shrunken collection.
                    if (tsiItem.DropDownItems.Count >= intTsiMenuItemCount)
                    {
                        if (tsiItem.DropDownItems[i].Name == strMenuChildKill)
                        {
                            // The cast throws InvalidCastException if the matching child is not a
                            // ToolStripMenuItem.
                            tsiMenuItem = (ToolStripMenuItem)tsiItem.DropDownItems[i];
                            tsiItem.DropDownItems.Remove(tsiMenuItem);
                        }
                    }
                }
            }
        }

        public ToolStripMenuItem AddDropDownItemsMenu(MenuStrip oMenuStripForm, string strMenuFather, string strCaption, string strName, ImageList oImageList, int intImageNum)
        {
            ToolStripMenuItem tsiItem = new ToolStripMenuItem();

            MenuStrip oMain = oMenuStripForm;
            ToolStripMenuItem tsiMenuItem = new ToolStripMenuItem();
            int MainIndex = -1;

            for (int i = 0; i < oMain.Items.Count; i++)
            {
                if (oMain.Items[i].Name == strMenuFather)
                {
                    MainIndex = i;
                    break;
                }
            }

            if (MainIndex >= 0)
            {
                // The cast throws InvalidCastException if the parent item is not a
                // ToolStripMenuItem.
                tsiMenuItem = (ToolStripMenuItem)oMain.Items[MainIndex];

                tsiItem.Text = strCaption;
                tsiItem.Name = strName;
                // intImageNum must be a valid index into the ImageList.
                tsiItem.Image = oImageList.Images[intImageNum];

                tsiMenuItem.DropDownItems.Add(tsiItem);
            }

            // The new item is returned even when the parent is not found; it is then not attached
            // to any menu and has no text, name or image.
            return tsiItem;
        }
    }
}
