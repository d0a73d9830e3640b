/*
 * Handles two selection changes in the coordinate settings control. When the projection type
 * changes, the parameter list uAcZvIG2RX is rebuilt from datumPar.PPs with rows chosen for that
 * projection, and then datumPar is given the new index. When the conversion mode changes, the
 * seven-parameter and polynomial-regression editors are cleared and hidden, at most one is shown
 * bound to datumPar, and then datumPar records the mode. Both handlers set IsSaved to false. Both
 * cast a combo box index straight to a CoordLib enum, so the combo box entries must follow the
 * enum order.
 */
using System;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ProjType_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs before the value text box and the flag combo box are hidden and the old rows
            // are cleared, so anything it commits can still see them.
            CommitEditValue();
            projValueTextBox.Visible = false;
            projFlagComboBox.Visible = false;
            uAcZvIG2RX.Items.Clear();

            // Every candidate row is built in advance. Each label comes from a parameterless
            // helper call and each second column from datumPar.PPs. The switch below chooses which
            // rows are added, and the rest are discarded.
            ListViewItem itemLo = new ListViewItem(qXT55vIPfjBMk4pTgZL());
            itemLo.SubItems.Add(datumPar.PPs.szLo);
            ListViewItem itemBc = new ListViewItem(JosP4kI1mlgRqA3qkaS());
            itemBc.SubItems.Add(datumPar.PPs.szBc);
            ListViewItem itemNF = new ListViewItem(icq3j7ILmD3RtFjJe6G());
            itemNF.SubItems.Add(datumPar.PPs.NF.ToString());
            ListViewItem itemEF = new ListViewItem(xWmdcqIn86AC1nqpUFr());
            itemEF.SubItems.Add(datumPar.PPs.EF.ToString());
            ListViewItem itemKs = new ListViewItem(iDEkp5IzVYyoyXS6LIn());
            itemKs.SubItems.Add(datumPar.PPs.Ko.ToString());
            ListViewItem itemH = new ListViewItem(POqQMTTAt50OHRWOvHU());
            itemH.SubItems.Add(datumPar.PPs.PH.ToString());
            ListViewItem itemB0 = new ListViewItem(D2p35fTIMeVPBK7mWU2());
            itemB0.SubItems.Add(datumPar.PPs.szBo);
            ListViewItem itemB1 = new ListViewItem(EMwIoITTGYyIjoWVfUS());
            itemB1.SubItems.Add(datumPar.PPs.szB1);
            ListViewItem itemB2 = new ListViewItem(qmXY71TlM9qLBxe5IrY());
            itemB2.SubItems.Add(datumPar.PPs.szB2);
            // These oblique rows show the same szB1 and szB2 values as itemB1 and itemB2 under
            // their own labels, and only HOM1 and HOM2 use them.
            ListViewItem itemObliqueB1 = new ListViewItem(TNeawYTywGvvSoRjjvF());
            itemObliqueB1.SubItems.Add(datumPar.PPs.szB1);
            ListViewItem itemObliqueB2 = new ListViewItem(sI2sXuTdGnhd7QwZ9Vc());
            itemObliqueB2.SubItems.Add(datumPar.PPs.szB2);
            ListViewItem itemAdd = new ListViewItem(GqvE2KT2UhB4UQFKGk5());
            // Boolean flags are shown as the Chinese words for yes and no.
            itemAdd.SubItems.Add(datumPar.PPs.bAdd ? "是" : "否");
            ListViewItem itemNorth = new ListViewItem(fsagoPTNP9roVMm0lwm());
            itemNorth.SubItems.Add(datumPar.PPs.North ? "是" : "否");
            ListViewItem itemEath = new ListViewItem(BwV86lTYWpHWV3G8iiw());
            itemEath.SubItems.Add(datumPar.PPs.Eath ? "是" : "否");

            // The cast turns combo index n into the enum member whose value is n.
            Coord.ProjectionEnum projType = (Coord.ProjectionEnum)typeComboBox.SelectedIndex;
            switch (projType)
            {
                case Coord.ProjectionEnum.GAUS:
                case Coord.ProjectionEnum.NTM:
                case Coord.ProjectionEnum.NTMD:
                case Coord.ProjectionEnum.NTMZ:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    uAcZvIG2RX.Items.Add(itemH);
                    uAcZvIG2RX.Items.Add(itemBc);
                    uAcZvIG2RX.Items.Add(itemKs);
                    break;
                case Coord.ProjectionEnum.NMER:
                case Coord.ProjectionEnum.MER:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    uAcZvIG2RX.Items.Add(itemBc);
                    uAcZvIG2RX.Items.Add(itemKs);
                    break;
                case Coord.ProjectionEnum.LOCAL:
                case Coord.ProjectionEnum.OM:
                case Coord.ProjectionEnum.OMS:
                case Coord.ProjectionEnum.STER:
                case Coord.ProjectionEnum.POLAR:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    uAcZvIG2RX.Items.Add(itemB0);
                    uAcZvIG2RX.Items.Add(itemKs);
                    break;
                case Coord.ProjectionEnum.LCC2:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    uAcZvIG2RX.Items.Add(itemB0);
                    uAcZvIG2RX.Items.Add(itemB1);
                    uAcZvIG2RX.Items.Add(itemB2);
                    uAcZvIG2RX.Items.Add(itemKs);
                    break;
                case Coord.ProjectionEnum.HOM1:
                case Coord.ProjectionEnum.HOM2:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    uAcZvIG2RX.Items.Add(itemB0);
                    uAcZvIG2RX.Items.Add(itemKs);
                    uAcZvIG2RX.Items.Add(itemObliqueB1);
                    uAcZvIG2RX.Items.Add(itemObliqueB2);
                    break;
                // CASS is the only listed case with no scale row, and it puts B0 ahead of the
                // false northing and easting.
                case Coord.ProjectionEnum.CASS:
                    uAcZvIG2RX.Items.Add(itemLo);
                    uAcZvIG2RX.Items.Add(itemB0);
                    uAcZvIG2RX.Items.Add(itemNF);
                    uAcZvIG2RX.Items.Add(itemEF);
                    break;
                // Any other type shows only the add flag, plus the north and east flags when the
                // index is not 4.
                default:
                    break;
            }

            // This row is appended for every projection, after the type-specific rows.
            uAcZvIG2RX.Items.Add(itemAdd);
            if (typeComboBox.SelectedIndex != 4)
            {
                uAcZvIG2RX.Items.Add(itemNorth);
                uAcZvIG2RX.Items.Add(itemEath);
            }

            uAcZvIG2RX.Refresh();
            // This call comes after the rows are filled, so the list shows the PPs values from
            // before ChangeDatumPar applies the new type.
            datumPar.ChangeDatumPar(typeComboBox.SelectedIndex);
            IsSaved = false;
        }

        /// <summary>
        /// cmbConvertType_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both editors are reset and hidden first, so at most one of them is visible after a
            // mode switch.
            sevenParaEditor.Clear();
            polyRegressionEditor.Clear();
            sevenParaEditor.Visible = false;
            polyRegressionEditor.Visible = false;

            QUADATIA.CoordLib.Coord.ConvertEnum coordType = (QUADATIA.CoordLib.Coord.ConvertEnum)modeComboBox.SelectedIndex;

            switch (coordType)
            {
                case QUADATIA.CoordLib.Coord.ConvertEnum.LOCAL2BLH:
                    // LOCAL2BLH is the only mode in which the seven parameters from datumPar.SPs
                    // can be edited.
                    sevenParaEditor.Visible = true;
                    sevenParaEditor.SPs = datumPar.SPs;
                    sevenParaEditor.Enabled = true;
                    break;

                case QUADATIA.CoordLib.Coord.ConvertEnum.PRJ2XYZ:
                case QUADATIA.CoordLib.Coord.ConvertEnum.XYZ2PRJ:
                case QUADATIA.CoordLib.Coord.ConvertEnum.COORD2COORD:
                    sevenParaEditor.Visible = true;
                    sevenParaEditor.SPs = datumPar.SPs;
                    // In these modes the same parameters are shown but the editor is disabled, so
                    // they are read-only.
                    sevenParaEditor.Enabled = false;
                    break;

                case QUADATIA.CoordLib.Coord.ConvertEnum.BLH2LOCAL:
                    polyRegressionEditor.Visible = true;
                    polyRegressionEditor.PolyRegression = datumPar.PolyRegression;
                    // UpdateView is called after the assignment, so the view is refreshed once
                    // PolyRegression has been set.
                    polyRegressionEditor.UpdateView();
                    break;

                // Any other mode leaves both editors hidden and cleared.
                default:
                    break;
            }

            // The mode is recorded in datumPar only after the editors have been bound to its
            // current SPs or PolyRegression.
            datumPar.SetConvertType(modeComboBox.SelectedIndex);
            IsSaved = false;
        }
    }
}
