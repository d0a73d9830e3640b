/*
 * Commits an in-place edit in the projection parameter list to datumPar.PPs and then opens an
 * editor over the newly selected row. When the event finds no row selected, the open editor's
 * value is written to the matching PPs field and shown in that row. When a row is selected, a text
 * box or a two-choice combo box is laid over its value column. IsTextRow and IsChoiceRow sort rows
 * by their first-column label, so a row's label decides both its editor and its target field. The
 * state shared between events is editRow, projEditRow and IsSaved.
 */
namespace QUADATIA.CoordSetCE
{
    #region

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// 坐标系统设置控件
    /// </summary>
    public partial class CoordSetCE : UserControl
    {
        private void OnProjParamSelectionChanged(object sender, System.EventArgs e)
        {
            int selected = 0;
            try
            {
                // Read before both editors are hidden below. Without this, a deselection with no
                // editor open would still write stale editor text into PPs.
                bool noEditorOpen = !projValueTextBox.Visible && !projFlagComboBox.Visible;

                // Hiding both editors first leaves at most one visible once a row is opened.
                projValueTextBox.Visible = false;
                projFlagComboBox.Visible = false;

                // The commit runs only when the event finds no row selected and an editor was
                // open. editRow must also index an existing row.
                if (editRow >= 0
                    && editRow < uAcZvIG2RX.Items.Count
                    && uAcZvIG2RX.SelectedIndices.Count == 0
                    && !noEditorOpen)
                {
                    // Empty text is replaced by a fixed default before it is stored and shown.
                    if (projValueTextBox.Text == "")
                    {
                        projValueTextBox.Text = Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2618);
                    }

                    ListViewItem.ListViewSubItemCollection editedRow = uAcZvIG2RX.Items[editRow].SubItems;
                    string editedLabel = editedRow[0].Text;

                    // The row's label picks the PPs field. The labels match those in IsTextRow and
                    // IsChoiceRow, in the same order.
                    if (editedLabel == qXT55vIPfjBMk4pTgZL())
                    {
                        datumPar.PPs.szLo = projValueTextBox.Text;
                    }
                    else if (editedLabel == D2p35fTIMeVPBK7mWU2())
                    {
                        datumPar.PPs.szBo = projValueTextBox.Text;
                    }
                    else if (editedLabel == JosP4kI1mlgRqA3qkaS())
                    {
                        datumPar.PPs.szBc = projValueTextBox.Text;
                    }
                    else if (editedLabel == icq3j7ILmD3RtFjJe6G())
                    {
                        // Numeric parameters go through ParseValue, whose error on bad text reaches the
                        // catch before the row changes. The other text rows keep the raw text.
                        datumPar.PPs.NF = ParseValue(projValueTextBox.Text);
                    }
                    else if (editedLabel == xWmdcqIn86AC1nqpUFr())
                    {
                        datumPar.PPs.EF = ParseValue(projValueTextBox.Text);
                    }
                    else if (editedLabel == iDEkp5IzVYyoyXS6LIn())
                    {
                        datumPar.PPs.Ko = ParseValue(projValueTextBox.Text);
                    }
                    else if (editedLabel == EMwIoITTGYyIjoWVfUS())
                    {
                        datumPar.PPs.szB1 = projValueTextBox.Text;
                    }
                    else if (editedLabel == qmXY71TlM9qLBxe5IrY())
                    {
                        datumPar.PPs.szB2 = projValueTextBox.Text;
                    }
                    else if (editedLabel == TNeawYTywGvvSoRjjvF())
                    {
                        datumPar.PPs.szB1 = projValueTextBox.Text;
                    }
                    else if (editedLabel == sI2sXuTdGnhd7QwZ9Vc())
                    {
                        datumPar.PPs.szB2 = projValueTextBox.Text;
                    }
                    else if (editedLabel == POqQMTTAt50OHRWOvHU())
                    {
                        datumPar.PPs.PH = ParseValue(projValueTextBox.Text);
                    }
                    else if (editedLabel == GqvE2KT2UhB4UQFKGk5())
                    {
                        // For choice rows, combo index 0 stores true and any other index stores
                        // false.
                        datumPar.PPs.bAdd = projFlagComboBox.SelectedIndex == 0;
                    }
                    else if (editedLabel == fsagoPTNP9roVMm0lwm())
                    {
                        datumPar.PPs.North = projFlagComboBox.SelectedIndex == 0;
                    }
                    else if (editedLabel == BwV86lTYWpHWV3G8iiw())
                    {
                        datumPar.PPs.Eath = projFlagComboBox.SelectedIndex == 0;
                    }

                    // This step is reached only if no parse above threw. It copies the shown value
                    // into the row's second column, clears the text box for text rows and marks
                    // the settings unsaved.
                    if (IsTextRow(editedLabel))
                    {
                        editedRow[1].Text = projValueTextBox.Text;
                        projValueTextBox.Text = "";
                        projValueTextBox.Visible = false;
                        IsSaved = false;
                    }
                    else if (IsChoiceRow(editedLabel))
                    {
                        editedRow[1].Text = projFlagComboBox.Text;
                        projFlagComboBox.Visible = false;
                        IsSaved = false;
                    }
                }

                // On a deselection the handler ends here, after the commit.
                if (uAcZvIG2RX.SelectedIndices.Count <= 0)
                {
                    return;
                }

                // Only the first selected index is used. Recording it in editRow means the next
                // deselection commits this row.
                selected = uAcZvIG2RX.SelectedIndices[0];
                editRow = selected;
                projEditRow = selected;

                string label = uAcZvIG2RX.Items[selected].SubItems[0].Text;

                if (IsTextRow(label))
                {
                    projFlagComboBox.Visible = false;
                    projValueTextBox.Visible = true;
                    // The editor sits over the second column: x = list left + first column width +
                    // 7, y = list top + row top + 4. For example, a list at (10, 20) with a
                    // 120-wide first column and a row top of 40 gives (137, 64). The width is the
                    // second column width minus 5.
                    projValueTextBox.Width = uAcZvIG2RX.Columns[1].Width - 5;
                    projValueTextBox.Location = new Point(uAcZvIG2RX.Location.X + uAcZvIG2RX.Columns[0].Width + 7,
                                                    uAcZvIG2RX.Location.Y + uAcZvIG2RX.Items[selected].Bounds.Location.Y + 4);
                    // Loads the cell's current text, then focuses the box and selects all of it so
                    // that typing replaces the old value.
                    projValueTextBox.Text = uAcZvIG2RX.Items[selected].SubItems[1].Text;
                    FocusControl(projValueTextBox);
                    SelectAllText(projValueTextBox);
                }
                else if (IsChoiceRow(label))
                {
                    projFlagComboBox.Visible = true;
                    projValueTextBox.Visible = false;
                    projFlagComboBox.Width = uAcZvIG2RX.Columns[1].Width - 5;
                    projFlagComboBox.Location = new Point(uAcZvIG2RX.Location.X + uAcZvIG2RX.Columns[0].Width + 7,
                                                    uAcZvIG2RX.Location.Y + uAcZvIG2RX.Items[selected].Bounds.Location.Y + 4);

                    string value = uAcZvIG2RX.Items[selected].SubItems[1].Text;
                    // A value equal to any of these six fixed strings selects index 0 (true). Any
                    // other value selects index 1.
                    if (value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2624)
                        || value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2636)
                        || value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2648)
                        || value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2654)
                        || value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2660)
                        || value == Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2670))
                    {
                        projFlagComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        projFlagComboBox.SelectedIndex = 1;
                    }
                }
            }
            catch (System.Exception)
            {
                // On a failed parse or an index error, an error message is shown. The text box
                // then gets back the row's stored value, while the PPs field and IsSaved stay
                // unchanged.
                ShowMessage(ErrorText());
                projValueTextBox.Text = uAcZvIG2RX.Items[editRow].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Returns true for the eleven labels edited through the free-text box. These include the
        /// rows whose text is parsed as numbers on commit.
        /// </summary>
        private bool IsTextRow(string label)
        {
            return label == qXT55vIPfjBMk4pTgZL()
                   || label == D2p35fTIMeVPBK7mWU2()
                   || label == JosP4kI1mlgRqA3qkaS()
                   || label == icq3j7ILmD3RtFjJe6G()
                   || label == xWmdcqIn86AC1nqpUFr()
                   || label == iDEkp5IzVYyoyXS6LIn()
                   || label == EMwIoITTGYyIjoWVfUS()
                   || label == qmXY71TlM9qLBxe5IrY()
                   || label == TNeawYTywGvvSoRjjvF()
                   || label == sI2sXuTdGnhd7QwZ9Vc()
                   || label == POqQMTTAt50OHRWOvHU();
        }

        /// <summary>
        /// Returns true for the three labels edited through the two-item combo box and stored as
        /// booleans.
        /// </summary>
        private bool IsChoiceRow(string label)
        {
            return label == GqvE2KT2UhB4UQFKGk5()
                   || label == fsagoPTNP9roVMm0lwm()
                   || label == BwV86lTYWpHWV3G8iiw();
        }
    }
}
