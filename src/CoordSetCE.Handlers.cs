/*
 * Event handlers for the datum panel, plus static wrappers that pass untyped objects to Windows
 * Forms members. A datum is loaded in the same steps each time: a name or file is chosen, the
 * parameters are read into datumPar, ShowDatum redraws the panel and IsSaved is cleared. The two
 * name-based handlers then raise loadNewFileHandlers. When reading or redrawing fails, the
 * name-list and file-dialog handlers fall back to a fresh empty QUADATIADatumPar and show
 * ErrorText. The grid-file combo boxes and the expand-method options write straight into the
 * shared datumPar, so they act on whichever set was loaded last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using System.Runtime.CompilerServices;
using System.Resources;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFixGrid(ListView list = null)
        {
            // Fills the fixed-grid table (the height list unless another is given) in a fixed order
            // of nine rows, 0 to 8, writing each value into column 1; the rows must already exist,
            // or the index lookup fails.
            var rows = GetListViewItems(list ?? zFsZCuQN6R);
            var grid = this.datumPar.pHFixGrid;
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 0)), 1), (string)GetHeadName(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 1)), 1), GetHeadGLAMNText(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 2)), 1), GetHeadGLOMNText(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 3)), 1), GetHeadGLAMXText(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 4)), 1), GetHeadGLOMXText(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 5)), 1), GetHeadDLAText(grid));
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 6)), 1), GetHeadDLOText(grid));
            // GetHeadNLA and GetHeadNLO give values that are turned into text with ToString, while
            // the getters for rows 1 to 6 yield text directly.
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 7)), 1), GetHeadNLA(grid).ToString());
            SetSubItemText(GetSubItem(GetSubItems(GetListItem(rows, 8)), 1), GetHeadNLO(grid).ToString());
            // The same fallback to zFsZCuQN6R is used for the refresh, so the list that was filled
            // is the one redrawn.
            RefreshControl(list ?? zFsZCuQN6R);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDatumMenuItemClick(object e, System.EventArgs o)
        {
            // The menu item's caption becomes the datum name before any read. If the sender is not
            // a MenuItem, the as cast passes null to GetMenuItemText.
            this.datumName = (string)GetMenuItemText(e as System.Windows.Forms.MenuItem);
            // On a failed read the handler returns at once. datumName already holds the new
            // caption, but nothing is redrawn, IsSaved is not touched and no message is shown.
            if (!this.ReadDatum(this.datumName))
            {
                return;
            }
            // The result of ShowDatum is not checked here, unlike in OnDatumFileSelected, so the
            // load event below is raised even if the redraw reports failure.
            this.ShowDatum();
            this.IsSaved = false;
            if (this.loadNewFileHandlers != null)
            {
                // Subscribers receive the menu item as sender, along with the original event
                // arguments.
                InvokeEventHandler(this.loadNewFileHandlers, e, o);
            }
        }

        /// <summary>
        /// Has no body, so wiring it to an event runs nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIgnoredEvent(object e, System.EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnXYGridFile2Changed(object e, System.EventArgs o)
        {
            // Returns when no item is selected. The stored file name is therefore taken only from
            // a selected entry, and the existing value is kept when the selection is cleared.
            if (GetSelectedIndex(this.xyGrid2ComboBox) == -1)
            {
                return;
            }
            this.datumPar.XYGridFile2 = GetComboSelectedItem(this.xyGrid2ComboBox).ToString();
            this.IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnXYZGridFile2Changed(object e, System.EventArgs o)
        {
            if (GetSelectedIndex(this.xyzGrid2ComboBox) == -1)
            {
                return;
            }
            // Follows the same pattern as the second XY grid: the selected item's text replaces
            // XYZGridFile2 and the unsaved flag is cleared.
            this.datumPar.XYZGridFile2 = GetComboSelectedItem(this.xyzGrid2ComboBox).ToString();
            this.IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpandMethodChanged1(object e, System.EventArgs o)
        {
            // Each of the three option handlers ignores its sender and recomputes from the current
            // state of every option button, so the outcome does not depend on which one fired.
            this.UpdateExpandMethod();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpandMethodChanged2(object e, System.EventArgs o)
        {
            this.UpdateExpandMethod();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpandMethodChanged3(object e, System.EventArgs o)
        {
            this.UpdateExpandMethod();
        }

        /// <summary>
        /// Shared by the three option handlers. The options are checked in a fixed order and the
        /// first checked one wins. If none is checked, expandmethod keeps its previous value.
        /// Like the grid-file handlers, this clears IsSaved.
        /// </summary>
        private void UpdateExpandMethod()
        {
            // For example, with only fourParRadioButton checked, this first test fails and the
            // next one stores Fourdepar.
            if (IsRadioButtonChecked(this.threeParRadioButton))
            {
                this.datumPar.expandmethod = QUADATIA.CoordLib.ExpandMethod.Threedepar;
            }
            else if (IsRadioButtonChecked(this.fourParRadioButton))
            {
                this.datumPar.expandmethod = QUADATIA.CoordLib.ExpandMethod.Fourdepar;
            }
            else if (IsRadioButtonChecked(this.sevenParRadioButton))
            {
                this.datumPar.expandmethod = QUADATIA.CoordLib.ExpandMethod.Sevendepar;
            }
            else if (IsRadioButtonChecked(this.errorParRadioButton))
            {
                this.datumPar.expandmethod = QUADATIA.CoordLib.ExpandMethod.Erroedepar;
            }
            // IsSaved is cleared even when no option was checked and expandmethod kept its value.
            this.IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIgnoredEvent2(object e, System.EventArgs o)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBGridFileChanged(object e, System.EventArgs o)
        {
            if (GetSelectedIndex(this.bGridComboBox) == -1)
            {
                return;
            }
            // The selection guard above keeps BGridFile from being overwritten when the list has
            // no selected entry.
            this.datumPar.BGridFile = GetComboSelectedItem(this.bGridComboBox).ToString();
            this.IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLGridFileChanged(object e, System.EventArgs o)
        {
            if (GetSelectedIndex(this.lGridComboBox) == -1)
            {
                return;
            }
            this.datumPar.LGridFile = GetComboSelectedItem(this.lGridComboBox).ToString();
            this.IsSaved = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDatumFileSelected(object e, System.EventArgs o)
        {
            // The combo box text is copied into the name box, and the name is then read back from
            // the name box, so both controls show the chosen datum before the read.
            SetText(this.datumNameTextBox, GetControlText(this.datumListComboBox));
            this.datumName = (string)GetControlText(this.datumNameTextBox);
            // Because of the &&, ShowDatum runs only after a successful read, and a failure in
            // either step leads to the else branch.
            if (this.ReadDatum(this.datumName) && this.ShowDatum())
            {
                this.IsSaved = false;
                if (this.loadNewFileHandlers != null)
                {
                    InvokeEventHandler(this.loadNewFileHandlers, e, o);
                }
            }
            else
            {
                // On a failed read or redraw the previous parameters are replaced with a fresh empty
                // set, so later grid and method edits never write into stale values.
                this.datumPar = new QUADATIA.CoordLib.QUADATIADatumPar();
                // In this branch the panel is not redrawn after the reset, and datumName keeps the
                // name that failed to load.
                ShowMessage(ErrorText());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenDatumFileClick(object e, System.EventArgs o)
        {
            using System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            // The filter comes from an indexed string lookup. The dialog starts in GeoPath, the
            // same folder later passed to ReadDatumPar.
            SetDialogFilter(dialog, Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2776));
            SetDialogInitialDirectory(dialog, this.GeoPath);
            // Any result other than OK, such as a cancel, leaves the current datum and IsSaved
            // untouched.
            if (ShowCommonDialog(dialog) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // Also returns, before any read, when the dialog yields an empty file name.
            if (!StringNotEquals(GetDialogFileName(dialog), ""))
            {
                return;
            }
            try
            {
                // ReadDatumPar reports success through the ref flag; a failed read, like a failed
                // redraw or an exception, sends the panel to the fallback branch.
                bool ok = false;
                string fileName = (string)GetDialogFileName(dialog);
                this.datumPar = QUADATIA.CoordLib.DatumReader.ReadDatumPar(fileName, ref ok, this.GeoPath);
                // The name is set through the DatumName property rather than the datumName field
                // used by the other handlers. It takes the file name without its folder or
                // extension.
                this.DatumName = (string)GetNameWithoutExtension(fileName);
                this.IsSaved = false;
                // This exception is thrown only to reach the catch below. A false read flag, a
                // failed redraw and any exception from the reader therefore share one recovery
                // path.
                if (!ok || !this.ShowDatum())
                    throw new System.IO.InvalidDataException(fileName);
            }
            catch (System.Exception)
            {
                // The file name is read from the dialog again because the variable in the try
                // block is out of scope here.
                string fileName = (string)GetDialogFileName(dialog);
                // Recovery replaces the parameters with an empty set but still names the datum
                // after the chosen file, then redraws the panel before showing the error.
                this.datumPar = new QUADATIA.CoordLib.QUADATIADatumPar();
                this.DatumName = (string)GetNameWithoutExtension(fileName);
                this.IsSaved = false;
                this.ShowDatum();
                ShowMessage(ErrorText());
            }
        }

        /// <summary>
        /// Casts to IDisposable and calls Dispose. A null argument makes the call throw
        /// NullReferenceException, and an object that does not implement IDisposable throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object e)
        {
            ((System.IDisposable)e).Dispose();
        }

        /// <summary>
        /// Returns the Type for a runtime type handle by forwarding to Type.GetTypeFromHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle e)
        {
            return System.Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// Pauses layout logic on the control until a matching ResumeLayout call on it.
        /// SuspendChildLayout below does exactly the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// As with the other setters here, the object argument is cast to the required type, so a
        /// wrong type throws InvalidCastException. A null value passes the string cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccessibleDescription(object e, object value)
        {
            ((System.Windows.Forms.Control)e).AccessibleDescription = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccessibleName(object e, object value)
        {
            ((System.Windows.Forms.Control)e).AccessibleName = (string)value;
        }

        /// <summary>
        /// Applies the resource entries stored under the given name to the object passed as value1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyResources(object e, object value1, object value2)
        {
            ((System.ComponentModel.ComponentResourceManager)e).ApplyResources(value1, (string)value2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object e, object value)
        {
            ((System.Windows.Forms.Control)e).BackgroundImage = (System.Drawing.Image)value;
        }

        /// <summary>
        /// Returns the child collection typed as object. AddControl expects exactly this
        /// ControlCollection as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object value)
        {
            ((System.Windows.Forms.Control.ControlCollection)e).Add((System.Windows.Forms.Control)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object value)
        {
            ((System.Windows.Forms.Control)e).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedIndex(object e, int value)
        {
            ((System.Windows.Forms.TabControl)e).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object e, bool value)
        {
            ((System.Windows.Forms.Control)e).TabStop = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same delegate twice makes it run
        /// twice per change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabSelectedIndexChanged(object e, object value)
        {
            ((System.Windows.Forms.TabControl)e).SelectedIndexChanged += (System.EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object e, object value)
        {
            ((System.Windows.Forms.Control)e).Font = (System.Drawing.Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object e, bool value)
        {
            ((System.Windows.Forms.TabPage)e).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// ReadOnly, like BorderStyle below, is set through TextBoxBase, so any text box type
        /// derived from it is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object e, bool value)
        {
            ((System.Windows.Forms.TextBoxBase)e).ReadOnly = value;
        }

        /// <summary>
        /// Like the tab version, repeated calls stack handlers rather than replacing them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChanged(object e, object value)
        {
            ((System.Windows.Forms.ComboBox)e).SelectedIndexChanged += (System.EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object e)
        {
            return ((System.Windows.Forms.ComboBox)e).Items;
        }

        /// <summary>
        /// Looks up a string resource by name. ResourceManager returns null when no entry with that
        /// name exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object e, object value)
        {
            return ((System.Resources.ResourceManager)e).GetString((string)value);
        }

        /// <summary>
        /// Adds the elements in array order. The value must be an array of a reference type, such
        /// as string[], for the object[] cast to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object e, object value)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)e).AddRange((object[])value);
        }

        /// <summary>
        /// Returns the fixed LightBlue color, a value SetBackColor can take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLightBlue()
        {
            return System.Drawing.Color.LightBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object e, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)e).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object e, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.TextBoxBase)e).BorderStyle = value;
        }

        /// <summary>
        /// Returns the column collection that AddListViewColumns casts back to
        /// ColumnHeaderCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object e)
        {
            return ((System.Windows.Forms.ListView)e).Columns;
        }

        /// <summary>
        /// Adds the headers in array order. The value must be a ColumnHeader array or the cast
        /// fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddListViewColumns(object e, object value)
        {
            ((System.Windows.Forms.ListView.ColumnHeaderCollection)e).AddRange((System.Windows.Forms.ColumnHeader[])value);
        }

        /// <summary>
        /// With FullRowSelect on, a click selects the whole row, including the sub-item columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object e, bool value)
        {
            ((System.Windows.Forms.ListView)e).FullRowSelect = value;
        }
    }
}
