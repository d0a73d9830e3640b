namespace QUADATIA.CoordSetCE
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using QUADATIA.CoordLib;

    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// Commits the value of whichever in-place editor is showing to the datum's projection
        /// settings, then updates the row and marks the settings unsaved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CommitEditValue()
        {
            // With neither editor visible there is no pending edit, so nothing is written.
            if (!this.kDCZEelR52.Visible && !this.EIGZzf6uCE.Visible)
            {
                return;
            }
            // The stored row index can be -1 or out of range once the list changes, so it is
            // checked before indexing Items.
            if ((this.JwWOvYkMfc < 0) || (this.JwWOvYkMfc >= this.uAcZvIG2RX.Items.Count))
            {
                return;
            }

            ListViewItem item = this.uAcZvIG2RX.Items[this.JwWOvYkMfc];
            string name = item.SubItems[0].Text;

            // The row is identified by its first-column caption. A caption matching none of these
            // strings leaves the settings, the row and both editors unchanged.
            if (name == "椭球名称")
            {
                this.datumPar.PPs.szLo = this.kDCZEelR52.Text;
            }
            else if (name == "平移Z")
            {
                this.datumPar.PPs.szBo = this.kDCZEelR52.Text;
            }
            else if (name == "平移Y")
            {
                this.datumPar.PPs.szBc = this.kDCZEelR52.Text;
            }
            else if (name == "平移X")
            {
                this.datumPar.PPs.NF = this.StrToDouble(this.kDCZEelR52.Text);
            }
            else if (name == "旋转角—ωX")
            {
                this.datumPar.PPs.EF = this.StrToDouble(this.kDCZEelR52.Text);
            }
            else if (name == "椭球短轴")
            {
                this.datumPar.PPs.Ko = this.StrToDouble(this.kDCZEelR52.Text);
            }
            else if (name == "比例尺")
            {
                this.datumPar.PPs.szB1 = this.kDCZEelR52.Text;
            }
            else if (name == "大地经度")
            {
                this.datumPar.PPs.szB2 = this.kDCZEelR52.Text;
            }
            else if (name == "旋转角—ωY")
            {
                this.datumPar.PPs.szB1 = this.kDCZEelR52.Text;
            }
            else if (name == "旋转角—ωZ")
            {
                this.datumPar.PPs.szB2 = this.kDCZEelR52.Text;
            }
            else if (name == "尺度比K")
            {
                this.datumPar.PPs.PH = this.StrToDouble(this.kDCZEelR52.Text);
            }
            else if (name == "七参数结果反解（应用弧度）")
            {
                // The flag is true only when the first entry is picked. Any other index, including
                // -1, stores false.
                this.datumPar.PPs.bAdd = this.EIGZzf6uCE.SelectedIndex == 0;
            }
            else if (name == "七参数结果反解（应用秒）")
            {
                this.datumPar.PPs.North = this.EIGZzf6uCE.SelectedIndex == 0;
            }
            else if (name == "中国常规应用旋转参数方向")
            {
                this.datumPar.PPs.Eath = this.EIGZzf6uCE.SelectedIndex == 0;
            }

            if ((name == "椭球名称") || (name == "平移Z") || (name == "平移Y") || (name == "平移X")
                || (name == "旋转角—ωX") || (name == "椭球短轴") || (name == "比例尺") || (name == "大地经度")
                || (name == "旋转角—ωY") || (name == "旋转角—ωZ") || (name == "尺度比K"))
            {
                // The row shows the text exactly as typed, even where the stored field holds the
                // parsed number.
                item.SubItems[1].Text = this.kDCZEelR52.Text;
                // Clearing the box keeps this row's text from showing when the editor next opens
                // on another row.
                this.kDCZEelR52.Text = "";
                this.kDCZEelR52.Visible = false;
                this.IsSaved = false;
            }
            else if ((name == "七参数结果反解（应用弧度）") || (name == "七参数结果反解（应用秒）")
                || (name == "中国常规应用旋转参数方向"))
            {
                item.SubItems[1].Text = this.EIGZzf6uCE.Text;
                this.EIGZzf6uCE.Visible = false;
                this.IsSaved = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CollectParameters()
        {
            // Each editor is told to fill its own parameters first, so the datum receives their
            // current values.
            this.CG6ZbEVEur.ToSPs();
            this.datumPar.SPs = this.CG6ZbEVEur.SPs.Clone();
            this.r6AZqRxbYQ.ToPolyRegression();
            this.datumPar.PolyRegression = this.r6AZqRxbYQ.PolyRegression.Clone();
        }
    }
}
