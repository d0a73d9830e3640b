/*
 * Writes an in-place edit of a projection-parameter list row back into datumPar.PPs and gathers
 * datum parameters from the sub-editors. CommitEditValue uses projEditRow to find the row and
 * matches its first column against a set of helper-returned names. It stores the text box or flag
 * combo value in the matching PPs field, then copies the shown value into the row, hides the
 * editor and clears IsSaved. CollectParameters fills datumPar from the seven-parameter,
 * polynomial-regression and polynomial-fit editors.
 */
namespace QUADATIA.CoordSetCE
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using QUADATIA.CoordLib;

    public partial class CoordSetCE : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommitEditValue()
        {
            // When neither editor control is shown no edit is in progress, so nothing is written.
            if (!this.projValueTextBox.Visible && !this.projFlagComboBox.Visible)
            {
                return;
            }
            // Rejects a stale row index such as -1 or one at or past Items.Count, which would
            // otherwise throw when Items is indexed.
            if ((this.projEditRow < 0) || (this.projEditRow >= this.uAcZvIG2RX.Items.Count))
            {
                return;
            }

            ListViewItem item = this.uAcZvIG2RX.Items[this.projEditRow];
            // Rows are identified by their first-column text, which is tested against each
            // helper-returned name in turn; the first match decides the field.
            string name = item.SubItems[0].Text;

            if (name == qXT55vIPfjBMk4pTgZL())
            {
                this.datumPar.PPs.szLo = this.projValueTextBox.Text;
            }
            else if (name == D2p35fTIMeVPBK7mWU2())
            {
                this.datumPar.PPs.szBo = this.projValueTextBox.Text;
            }
            else if (name == JosP4kI1mlgRqA3qkaS())
            {
                this.datumPar.PPs.szBc = this.projValueTextBox.Text;
            }
            else if (name == icq3j7ILmD3RtFjJe6G())
            {
                // Numeric rows store the result of ParseDouble, while text rows keep the raw
                // string.
                this.datumPar.PPs.NF = this.ParseDouble(this.projValueTextBox.Text);
            }
            else if (name == xWmdcqIn86AC1nqpUFr())
            {
                this.datumPar.PPs.EF = this.ParseDouble(this.projValueTextBox.Text);
            }
            else if (name == iDEkp5IzVYyoyXS6LIn())
            {
                this.datumPar.PPs.Ko = this.ParseDouble(this.projValueTextBox.Text);
            }
            else if (name == EMwIoITTGYyIjoWVfUS())
            {
                this.datumPar.PPs.szB1 = this.projValueTextBox.Text;
            }
            else if (name == qmXY71TlM9qLBxe5IrY())
            {
                this.datumPar.PPs.szB2 = this.projValueTextBox.Text;
            }
            else if (name == TNeawYTywGvvSoRjjvF())
            {
                this.datumPar.PPs.szB1 = this.projValueTextBox.Text;
            }
            else if (name == sI2sXuTdGnhd7QwZ9Vc())
            {
                this.datumPar.PPs.szB2 = this.projValueTextBox.Text;
            }
            else if (name == POqQMTTAt50OHRWOvHU())
            {
                this.datumPar.PPs.PH = this.ParseDouble(this.projValueTextBox.Text);
            }
            else if (name == GqvE2KT2UhB4UQFKGk5())
            {
                // Combo index 0 becomes true; any other index, including -1 when nothing is
                // selected, becomes false.
                this.datumPar.PPs.bAdd = this.projFlagComboBox.SelectedIndex == 0;
            }
            else if (name == fsagoPTNP9roVMm0lwm())
            {
                this.datumPar.PPs.North = this.projFlagComboBox.SelectedIndex == 0;
            }
            else if (name == BwV86lTYWpHWV3G8iiw())
            {
                this.datumPar.PPs.Eath = this.projFlagComboBox.SelectedIndex == 0;
            }

            // These name tests repeat those above to pick which editor to close; a name that
            // matches none leaves both editors visible and IsSaved unchanged.
            if ((name == qXT55vIPfjBMk4pTgZL()) || (name == D2p35fTIMeVPBK7mWU2()) || (name == JosP4kI1mlgRqA3qkaS()) || (name == icq3j7ILmD3RtFjJe6G())
                || (name == xWmdcqIn86AC1nqpUFr()) || (name == iDEkp5IzVYyoyXS6LIn()) || (name == EMwIoITTGYyIjoWVfUS()) || (name == qmXY71TlM9qLBxe5IrY())
                || (name == TNeawYTywGvvSoRjjvF()) || (name == sI2sXuTdGnhd7QwZ9Vc()) || (name == POqQMTTAt50OHRWOvHU()))
            {
                // The list shows the typed text as entered, not the parsed number.
                item.SubItems[1].Text = this.projValueTextBox.Text;
                this.projValueTextBox.Text = "";
                this.projValueTextBox.Visible = false;
                this.IsSaved = false;
            }
            else if ((name == GqvE2KT2UhB4UQFKGk5()) || (name == fsagoPTNP9roVMm0lwm())
                || (name == BwV86lTYWpHWV3G8iiw()))
            {
                item.SubItems[1].Text = this.projFlagComboBox.Text;
                this.projFlagComboBox.Visible = false;
                this.IsSaved = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectParameters()
        {
            // Each editor is told to update its own object before it is read, and datumPar gets
            // the result of Clone rather than the editor's object.
            this.sevenParaEditor.ToSPs();
            this.datumPar.SPs = this.sevenParaEditor.SPs.Clone();
            this.polyRegressionEditor.ToPolyRegression();
            this.datumPar.PolyRegression = this.polyRegressionEditor.PolyRegression.Clone();
            // The polynomial-fit editor holds datumPar.PolyFit itself, so it is read back in place.
            SaveEditorFromUI(this.polyFitEditor);
        }
    }
}
