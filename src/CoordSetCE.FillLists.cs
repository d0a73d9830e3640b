/*
 * Fills the control's combo boxes from fixed entry lists and from files found in the SysPath
 * directory, and switches its inputs between editable and read-only. Each fixed list is cleared,
 * refilled with entries returned by helper methods, and then given a starting selection computed
 * from datumPar. FillGridFileLists also runs five pattern searches on SysPath and spreads the
 * matching file names over the parameter-file and grid combo boxes. It then restores the grid file
 * names saved in datumPar and shows or hides each grid's control according to its enable flag.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// Passing true disables the save button, the three selection combo boxes, the
        /// parameter-file combo box and the fifteen input controls; passing false enables them all.
        /// The grid-file combo boxes filled below are not touched here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlsLocked(bool locked)
        {
            buttonSave.Enabled = !locked;
            inputControl1.Enabled = !locked;
            inputControl2.Enabled = !locked;
            typeComboBox.Enabled = !locked;
            modeComboBox.Enabled = !locked;
            optionComboBox.Enabled = !locked;
            inputControl3.Enabled = !locked;
            inputControl4.Enabled = !locked;
            paramFileComboBox.Enabled = !locked;
            inputControl5.Enabled = !locked;
            inputControl6.Enabled = !locked;
            inputControl7.Enabled = !locked;
            inputControl8.Enabled = !locked;
            inputControl9.Enabled = !locked;
            inputControl10.Enabled = !locked;
            inputControl11.Enabled = !locked;
            inputControl12.Enabled = !locked;
            inputControl13.Enabled = !locked;
            inputControl14.Enabled = !locked;
            inputControl15.Enabled = !locked;
        }

        /// <summary>
        /// The fifteen entries always appear in this order, so an index means the same entry every
        /// time. GetProjModel must return -1 to 14, or setting SelectedIndex throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillTypeList()
        {
            typeComboBox.Items.Clear();
            typeComboBox.Items.Add(yDntFclrb4diIUWFQB5());
            typeComboBox.Items.Add(rayqmRlDIjE4UjbieTi());
            typeComboBox.Items.Add(CQuttHlojaHalpdvlfe());
            typeComboBox.Items.Add(s0dUoZle4DJyMnTiBbP());
            typeComboBox.Items.Add(QoBg9TliJ4Nkxbx0Pqc());
            typeComboBox.Items.Add(hpNBtilU8iI932GDXuY());
            typeComboBox.Items.Add(tNsPAwl8r51mHBlswiA());
            typeComboBox.Items.Add(ojkSs8lPtI0BwJabUXo());
            typeComboBox.Items.Add(rDfeLMljBCogKaIKwoW());
            typeComboBox.Items.Add(pTk6DflSbZcRKF2KmSd());
            typeComboBox.Items.Add(rf9sI9l1dFm2S2hAa0k());
            typeComboBox.Items.Add(RFPOGMlLJZn6LYxV6U8());
            typeComboBox.Items.Add(xMpq4nlnSbW8GfXbUUN());
            typeComboBox.Items.Add(HU18Fhlz6f931QLtwQL());
            typeComboBox.Items.Add(CkN88ayAYB282Fr4PN5());
            typeComboBox.SelectedIndex = GetProjModel(datumPar);
        }

        /// <summary>
        /// Six entries, so GetConvertModel must return -1 to 5 for the SelectedIndex assignment to
        /// succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillModeList()
        {
            modeComboBox.Items.Clear();
            modeComboBox.Items.Add(z1YXUXyItYJclI3swPa());
            modeComboBox.Items.Add(SV4xUoyThBbKTCy1O3R());
            modeComboBox.Items.Add(yD6uREylPwVmDug71Ib());
            modeComboBox.Items.Add(abQIoeyyFpBUg1eNNaI());
            modeComboBox.Items.Add(xYZEhHydeYpdlH4WkV9());
            modeComboBox.Items.Add(AAYWlUy2fsEJp3HFn84());
            modeComboBox.SelectedIndex = GetConvertModel(datumPar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillGridFileLists()
        {
            // Its first entry comes from the same call as the first mode entry, and GetPaneModel
            // must return -1 to 5.
            optionComboBox.Items.Clear();
            optionComboBox.Items.Add(z1YXUXyItYJclI3swPa());
            optionComboBox.Items.Add(DajbkryCY0aLa8nrjLu());
            optionComboBox.Items.Add(QSuCAryZu4jrIKdXBVq());
            optionComboBox.Items.Add(cQ9sTOyNP07u2eNhyAc());
            optionComboBox.Items.Add(oAd4LlyYnhiu1UJE2b9());
            optionComboBox.Items.Add(oxrrvOywDtrOOZEpItC());
            optionComboBox.SelectedIndex = GetPaneModel(datumPar);

            // DirectoryInfo.GetFiles throws DirectoryNotFoundException if SysPath does not exist,
            // which stops the rest of the filling.
            DirectoryInfo directory = new DirectoryInfo(SysPath);

            // Each search pattern is looked up by an integer key. GetFiles searches only the top
            // level of the directory and does not promise any order.
            FileInfo[] filesA = directory.GetFiles(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2676));

            FileInfo[] filesB = directory.GetFiles(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2690));

            FileInfo[] filesC = directory.GetFiles(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2704));

            FileInfo[] gridFiles = directory.GetFiles(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2718));

            FileInfo[] xyzGridFiles = directory.GetFiles(Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2732));

            // The list becomes the leading entry at index 0, then file names grouped in the order
            // filesB, filesA, filesC, gridFiles.
            paramFileComboBox.Items.Clear();
            paramFileComboBox.Items.Add(z1YXUXyItYJclI3swPa());

            foreach (FileInfo file in filesB)
            {
                paramFileComboBox.Items.Add(file.Name);
            }

            foreach (FileInfo file in filesA)
            {
                paramFileComboBox.Items.Add(file.Name);
            }

            foreach (FileInfo file in filesC)
            {
                paramFileComboBox.Items.Add(file.Name);
            }

            foreach (FileInfo file in gridFiles)
            {
                paramFileComboBox.Items.Add(file.Name);
            }

            foreach (FileInfo file in xyzGridFiles)
            {
                xyzGrid2ComboBox.Items.Add(file.Name);
            }

            if (paramFileComboBox.Items.Count > 0)
            {
                paramFileComboBox.SelectedIndex = 0;
            }

            xyGrid2ComboBox.Items.Clear();
            xyzGrid2ComboBox.Items.Clear();
            bGridComboBox.Items.Clear();
            lGridComboBox.Items.Clear();

            // Every grid list starts with the same leading entry, so real file names begin at
            // index 1.
            xyGrid2ComboBox.Items.Add(z1YXUXyItYJclI3swPa());
            bGridComboBox.Items.Add(z1YXUXyItYJclI3swPa());
            lGridComboBox.Items.Add(z1YXUXyItYJclI3swPa());
            xyzGrid2ComboBox.Items.Add(z1YXUXyItYJclI3swPa());

            // Each grid file name goes into all three of these lists, so they hold identical
            // items.
            foreach (FileInfo file in gridFiles)
            {
                xyGrid2ComboBox.Items.Add(file.Name);
                bGridComboBox.Items.Add(file.Name);
                lGridComboBox.Items.Add(file.Name);
            }

            foreach (FileInfo file in xyzGridFiles)
            {
                // The one file whose name matches this looked-up value is left out of the XYZ
                // list.
                if (StringNotEquals(file.Name, Q3lrVgfnxDr0bFtMXv.sAvRTMYNQK9wku0CST.O8BYxpLyjI(2746)))
                {
                    xyzGrid2ComboBox.Items.Add(file.Name);
                }
            }

            // Two or more items means at least one file besides the leading entry. With a saved
            // name, the combo box text is set and the control is shown only when the flag equals
            // 1. For example, with XYGridFile2 "a" and the flag 0, the text becomes "a" and the
            // control is hidden. With an empty name, index 0 is selected and visibility is left as
            // it was.
            if (xyGrid2ComboBox.Items.Count >= 2)
            {
                if (datumPar.XYGridFile2 != "")
                {
                    xyGrid2ComboBox.Text = datumPar.XYGridFile2;
                    xyGrid2Control.Visible = datumPar.IsEnable2ndXYGrid == 1;
                }
                else
                {
                    xyGrid2ComboBox.SelectedIndex = 0;
                }
            }

            // Uses the same rule for the second XYZ grid, with XYZGridFile2 and
            // IsEnable2ndXYZGrid.
            if (xyzGrid2ComboBox.Items.Count >= 2)
            {
                if (datumPar.XYZGridFile2 != "")
                {
                    xyzGrid2ComboBox.Text = datumPar.XYZGridFile2;
                    xyzGrid2Control.Visible = datumPar.IsEnable2ndXYZGrid == 1;
                }
                else
                {
                    xyzGrid2ComboBox.SelectedIndex = 0;
                }
            }

            // Uses the same rule for the B grid, with BGridFile and IsEnableBGrid.
            if (bGridComboBox.Items.Count >= 2)
            {
                if (datumPar.BGridFile != "")
                {
                    bGridComboBox.Text = datumPar.BGridFile;
                    bGridControl.Visible = datumPar.IsEnableBGrid == 1;
                }
                else
                {
                    bGridComboBox.SelectedIndex = 0;
                }
            }

            // Uses the same rule for the L grid. If no grid files were found, the list holds only
            // the leading entry and nothing is selected.
            if (lGridComboBox.Items.Count >= 2)
            {
                if (datumPar.LGridFile != "")
                {
                    lGridComboBox.Text = datumPar.LGridFile;
                    lGridControl.Visible = datumPar.IsEnableLGrid == 1;
                }
                else
                {
                    lGridComboBox.SelectedIndex = 0;
                }
            }
        }
    }
}
