/*
 * A WinForms user control that edits coordinate-system parameters held in datumPar and keeps each
 * datum in a file whose path is built from GeoPath, the datum name and fixed suffixes. InitControl
 * loads the ellipsoid list from SysPath once and fills the combo boxes and the datum list.
 * ReadDatum or LoadDatumFile fill datumPar from a file, and ShowDatum pushes its values into the
 * controls, calling the dependent change handlers in a fixed order. SaveDatumFromUI goes the other
 * way: it commits pending edits, checks the name, asks before overwriting, writes datumPar through
 * DatumReader and copies the file into ProjPath. IsSaved records whether the shown datum has been
 * written.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 坐标系统参数设置组件源程序
    /// </summary>

    #region 声明
    /// <summary>
    /// 声明CoordSetCE类
    /// </summary>
    public partial class CoordSetCE : UserControl
    {
        #region 成员变量
        /// <summary>
        /// 声明是否已经加载了新的文件的事件方法
        /// </summary>
        public event EventHandler OnLoadNewFile         //装载椭球时发生的事件
        {
            // Subscribers are combined into the loadNewFileHandlers delegate field, and removing a
            // handler that was never added leaves that field unchanged.
            add { loadNewFileHandlers += value; }
            remove { loadNewFileHandlers -= value; }
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// 声明坐标系统名称
        /// </summary>
        public string DatumName
        {
            get { return datumName; }
            set {
                // Set by ReadDatum, LoadDatumFile and a successful SaveDatumFromUI; ShowDatum
                // copies it into the name box and uses it to find the file whose read-only
                // attribute locks the controls.
                datumName=value;
            }
        }

        /// <summary>
        /// 声明文件所在路径
        /// </summary>
        public string GeoPath
        {
            // Datum file paths join this value to the datums folder and suffix constants by plain
            // string concatenation, so no separator is added here.
            get { return geoPath; }
            set { geoPath = value; }
        }

        /// <summary>
        /// 声明系统安装路径
        /// </summary>
        public string SysPath
        {
            // InitControl appends the user ellipsoid file name to this path, so it must be set
            // before InitControl is called.
            get { return sysPath; }
            set { sysPath = value; }
        }

        /// <summary>
        /// 声明工程所在路径
        /// </summary>
        public string ProjPath
        {
            // SaveDatumFromUI copies each saved datum file here, but only when this folder exists
            // and the string differs from GeoPath.
            get { return projPath; }
            set { projPath = value; }
        }

        /// <summary>
        /// 声明当前坐标系统名称标签是否可编辑
        /// </summary>
        public bool IsReadOnlyDatumName
        {
            // Reads and writes the text box directly, so InitializeComponent must have run first;
            // when true, SaveDatumFromUI overwrites an existing file without asking.
            get { return datumNameTextBox.ReadOnly; }
            set { datumNameTextBox.ReadOnly = value; }
        }
        #endregion
               
        #region 初始化构造 

        /// <summary>
        /// 创建CoordSetCE实例
        /// </summary>
        public CoordSetCE()
        {
            // Fields get their start values before InitializeComponent, so any handler that runs
            // while the controls are being set up already sees empty strings, -1 indexes and a
            // fresh datumPar.
            datumName = string.Empty;
            ellipserFile = string.Empty;
            pwEOFdfXXZ = string.Empty;
            geoPath = string.Empty;
            sysPath = string.Empty;
            projPath = string.Empty;
            mSYOuRfNKr = -1;
            cBCountrysSelectedIndex = -1;
            planeEditRow = -1;
            heightEditRow = -1;
            editRow = -1;
            projEditRow = -1;

            tempPar = new QUADATIATempPar();
            datumPar = new QUADATIADatumPar();         
            // A new control has nothing unsaved, so IsSaved starts true; ReadDatum and
            // LoadDatumFile clear it and SaveDatumFromUI sets it again.
            IsSaved = true;
            k7gOyqFXpt = true;
            InitializeComponent();
            // An open edit is stored while its tab is still shown, before the tab changes.
            tabCoordSet.Deselecting += new TabControlCancelEventHandler(this.CommitEdits);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 刷新各个椭球参数框，将数值设置为当前椭球
        /// </summary>
        public void InitControl()
        {
            try
            {
                // The ellipsoid list is read from the file only on the first call; later calls
                // reuse tempPar.pEllipser, so changes to that file afterwards are not seen by this
                // instance.
                this.ellipserFile = this.SysPath + SetCE.TxtSetCECommon.txtUserEllipsers;
                if (this.tempPar.pEllipser == null)
                {
                    this.tempPar.pEllipser = QUADATIAEllipser.ReadEllipsersFromFile(this.ellipserFile);
                }
                // InitEllipserCbs needs pEllipser loaded, so it comes after the read; an exception
                // in any of these steps is logged and the remaining steps are skipped, leaving
                // later lists unfilled.
                InitEllipserCbs();
                FillTypeList();
                InitDatumLists();
                KeepInTheMiddle();
                FillHeightLists();
                InitOtherCbs();
                GetDatums4Country(SetCE.TxtSetCECommon.txtDatumFilter);
            }
            catch (Exception)
            {
                PublicClass.Log2Txt(SetCE.TxtSetCECommon.txtInitControlFormer);
                return;
            }
        }

        /// <summary>
        /// 刷新当前国家地区的坐标系统的列表参数
        /// </summary>
        /// <param name="szCountryName">当前国家的名称</param>
        private void GetDatums4Country(string szCountryName)
        {
            try
            {
                // The argument is used as a file search pattern in GeoPath, not as a literal name;
                // the list is cleared only after GetFiles succeeds, so a missing folder leaves the
                // old entries in place.
                DirectoryInfo pDIR = new DirectoryInfo(GeoPath);
                FileInfo[] MyFIs = pDIR.GetFiles(szCountryName);
                datumListComboBox.Items.Clear();
                for (int i = 0; i < MyFIs.Length; i++)
                {
                    // Each entry is the file name with its last four characters removed, e.g.
                    // "WGS84.dat" becomes "WGS84"; a name shorter than four characters throws and
                    // ends the loop in the catch.
                    datumListComboBox.Items.Add(MyFIs[i].Name.Substring(0, MyFIs[i].Name.Length - 4));
                }
            }
            catch (Exception ex)
            {
                PublicClass.Log2Txt(SetCE.TxtSetCECommon.txtGet4CountryFormer + ex.Message);
                return;
            }
        }

        /// <summary>
        /// 初始化椭球参数组合框
        /// </summary>
        private void InitEllipserCbs()
        {
            int i;
            this.srcEllipsoidComboBox.Items.Clear();
            this.dstEllipsoidComboBox.Items.Clear();
            // Both boxes receive the same names in the same order, so an ellipsoid index stored in
            // datumPar refers to the same entry in either box.
            for (i = 0; i < tempPar.pEllipser.Length; i++)
            {
                this.srcEllipsoidComboBox.Items.Add(tempPar.pEllipser[i].Name);
                this.dstEllipsoidComboBox.Items.Add(tempPar.pEllipser[i].Name);
            }
            // In a new instance both indexes are whatever a fresh QUADATIADatumPar holds, and an
            // index outside the item range makes this throw into InitControl's catch.
            this.srcEllipsoidComboBox.SelectedIndex = datumPar.nJzDotType;
            this.dstEllipsoidComboBox.SelectedIndex = datumPar.nGGSysType;
        }

        /// <summary>
        /// 读取保存坐标系统的文件
        /// </summary>
        /// <param name="szDatumName">需要坐标系统的名称</param>
        /// <returns>读取成功返回true，否则返回false</returns>
        public bool ReadDatum(string szDatumName)
        {
            bool bReadDatum = true;
            try
            {
                // The result is the flag DatumReader sets through ref; DatumName and IsSaved
                // change only when the read does not throw, and a throw resets datumPar to
                // defaults.
                string szDatumFileName = GeoPath + SetCE.TxtSetCECommon.txtDatums + szDatumName + SetCE.TxtSetCECommon.txtDotDat;
                //按照文件名称寻找存放坐标系统的文件
                datumPar = DatumReader.ReadDatumPar(szDatumFileName, ref bReadDatum, GeoPath);
                this.DatumName = szDatumName;
                IsSaved = false;
            }
            catch (Exception)
            {
                this.datumPar = new QUADATIADatumPar();
            }
            return bReadDatum;
        }
        

        /// <summary>
        /// 根据坐标系统显示各个参数的数据
        /// </summary>
        /// <returns>成功读取坐标系统并且成功显示返回true，否则返回false</returns>
        public bool ShowDatum()
        {
            // These three fields are disabled and emptied first, so values from a previously shown
            // datum do not remain.
            this.FgyZT5qtUL.Enabled = false;
            this.WnBZ3v7tbZ.Enabled = false;
            this.projValueTextBox.Enabled = false;
            this.projFlagComboBox.Enabled = false;
            this.FgyZT5qtUL.Text = "";
            this.WnBZ3v7tbZ.Text = "";
            this.projValueTextBox.Text = "";
            try
            {
                this.srcEllipsoidComboBox.SelectedIndex = datumPar.nJzDotType;
                this.dstEllipsoidComboBox.SelectedIndex = datumPar.nGGSysType;

                // Setting SelectedIndex to the value it already has raises no
                // SelectedIndexChanged, so when the type is unchanged the handler is called
                // directly to refresh the controls that depend on it.
                if (this.typeComboBox.SelectedIndex == datumPar.nEllipserType)
                {
                    EventArgs e1 = new EventArgs();
                    ProjType_SelectedIndexChanged(this, e1);
                }
                else
                {
                    this.typeComboBox.SelectedIndex = datumPar.nEllipserType;
                }

                // The order and plane-method handlers are called directly after their indexes are
                // set, so their work runs even when an index did not change.
                this.modeComboBox.SelectedIndex = datumPar.XYCoordOrder;
                ConvertType_SelectedIndexChanged(this, EventArgs.Empty);

                this.optionComboBox.SelectedIndex = (int)datumPar.ProjType;
                OnPlaneMethodChanged(this, EventArgs.Empty);
                if (this.optionComboBox.SelectedIndex == (int)Coord.PaneEnum.ppsysP90)
                {
                    bool blnZdhSelected = false;

                    // The zone list is searched with a case-sensitive comparison for the stored
                    // zone; if nothing matches, the first zone is chosen, and an empty list makes
                    // that throw into the catch.
                    foreach (string zdh in this.zoneGridComboBox.Items)
                    {
                        if (string.Compare(zdh, datumPar.mDZone) == 0)
                        {
                            this.zoneGridComboBox.Text = datumPar.mDZone;
                            blnZdhSelected = true;
                            break;
                        }
                    }

                    if (!blnZdhSelected)
                    {
                        this.zoneGridComboBox.SelectedIndex = 0;
                    }
                }
                // Height mode is applied before height model with the same set-then-call pattern,
                // then FillHeightLists refreshes the height lists from the loaded values.
                this.heightModeComboBox.SelectedIndex = datumPar.nPrjScale;

                EventArgs e = new EventArgs();
                OnHeightModeChanged(this, e);
                this.heightModelComboBox.SelectedIndex = datumPar.nRefHour;
                OnHeightModelChanged(this.heightModelComboBox, EventArgs.Empty);
                FillHeightLists();

                bool fleReadOnly = false;
                string szFileName = GeoPath + SetCE.TxtSetCECommon.txtDatums + DatumName + SetCE.TxtSetCECommon.txtDotDat;
                FileInfo MyFile = new FileInfo(szFileName);
                // Controls are locked when the datum file has the read-only attribute and unlocked
                // otherwise; when no file exists, the lock state is left as it was.
                if (File.Exists(szFileName))
                {
                    if ((MyFile.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fleReadOnly = true;
                    }
                    else
                    {
                        fleReadOnly = false;
                        SetControlsLocked(fleReadOnly);
                    }
                    if (fleReadOnly)
                    {
                        SetControlsLocked(fleReadOnly);
                    }
                }

            }
            catch (Exception)
            {
                // On failure some controls may already be updated, datumPar is reset to defaults
                // and the name box keeps its old text.
                PublicClass.Log2Txt(SetCE.TxtSetCECommon.txtShowDatumFormer);
                datumPar = new QUADATIADatumPar();
                return (false);
            }
            this.datumNameTextBox.Text = DatumName;
            return (true);
        }        

        /// <summary>
        /// 根据目录文件中的名称读取文件，并显示具体的参数内容
        /// </summary>
        /// <param name="szDatumName">存放有关坐标系统参数的文件</param>
        /// <returns>读取并保存成功返回true，否则返回false</returns>
        public bool LoadDatumFile(string szDatumName)
        {
            // Unlike ReadDatum, this path checks the name first and has DatumReader fill the
            // existing datumPar in place from an open reader, passing a null writer and the flag
            // false.
            if (!IsDatumNameLegal(szDatumName))
                return false;
            string szDatumFileName = GeoPath + SetCE.TxtSetCECommon.txtDatums + szDatumName + SetCE.TxtSetCECommon.txtDotDat;       

            try
            {     
                using StreamReader pFIReader = new StreamReader(szDatumFileName);
                StreamWriter pFISaver = null;
                DatumReader.ReadDatumPar(datumPar, pFISaver, pFIReader, false);
                pFIReader.Close();
                DatumName = szDatumName;
                IsSaved = false;
                // The result is ShowDatum's, so a file that reads but cannot be shown still
                // returns false, although DatumName and IsSaved have already changed.
                return ShowDatum();
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// 加载坐标系统信息，并修改控件中显示内容
        /// </summary>
        /// <param name="szDatumName">存放有关坐标系统参数的文件</param>
        /// <returns>加载成功返回true，否则返回false</returns>
        public bool LoadDatum(string szDatumName)
        {
            bool bOK;
            try
            {
                // An empty name returns false without touching any file or datumPar; otherwise the
                // datum is shown only when ReadDatum reports success.
                if (szDatumName != "")
                {
                    bOK = false;
                    if (ReadDatum(szDatumName))
                    {
                        bOK = ShowDatum();
                    }
                }
                else
                {
                    bOK = false;
                }
            }
            catch
            {
                bOK = false;
            }
            return bOK;

        }

        /// <summary>
        /// 从界面中读取参数并保存该坐标系统
        /// </summary>
        /// <returns>成功保存返回true，否则返回false</returns>
        public bool SaveDatumFromUI()
        {
            // saveStopped is cleared on entry and set only when the name is rejected or an
            // overwrite is cancelled, so callers can tell those cases apart from a written file.
            saveStopped = false;
            try
            {
                // Pending edits are committed first so that the values written below include
                // anything still open in the tabs.
                CommitEdits(this, EventArgs.Empty);

                if (!IsDatumNameLegal(this.datumNameTextBox.Text)) 
                {
                    PublicClass.ShowInfo(SetCE.TxtSetCECommon.txtSaveDatumFiltrateFormer, SetCE.TxtSetCECommon.txtShow);
                    saveStopped = true;
                    return false; 
                }
                string szDatumName = datumNameTextBox.Text;
                string szFileName = GeoPath + SetCE.TxtSetCECommon.txtDatums + szDatumName + SetCE.TxtSetCECommon.txtDotDat;

                bool blnExisted = false;
                blnExisted = File.Exists(szFileName);

                string szMessage;
                // Only an editable name triggers the overwrite question, which defaults to Cancel;
                // cancelling returns true with overwriteCancelled set, and nothing is written.
                if (blnExisted && IsReadOnlyDatumName == false)
                {
                    szMessage = this.datumNameTextBox.Text + SetCE.TxtSetCECommon.txtDatumExisted;
                    overwriteCancelled = false;
                    if (MessageBox.Show(szMessage, SetCE.TxtSetCECommon.txtShow, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        saveStopped = true;
                        overwriteCancelled = true;
                        return true;
                    }
                }

                //步骤一：存储*.dat
                StreamWriter wFISaver = null;
                // A failure to write the file shows a warning, closes it and fails the save, so the
                // name, the copy below and IsSaved stay as they were.
                try
                {
                    wFISaver = new StreamWriter(szFileName);
                    StreamReader pFIReader = null;
                    // The same DatumReader call used for loading writes here, given a writer, a
                    // null reader and the flag true.
                    DatumReader.ReadDatumPar(datumPar, wFISaver, pFIReader, true);
                    wFISaver.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show(TempMessageBox.mCreateFile, SetCE.TxtSetCECommon.txtShow, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    wFISaver?.Close();
                    return false;
                }
                DatumName = this.datumNameTextBox.Text;

                // Copying into the project folder overwrites any file already there; a failed copy
                // is only logged, and the save still counts as done.
                if (Directory.Exists(this.ProjPath))
                {
                    if (this.ProjPath != this.GeoPath)
                    {
                        try
                        {
                            File.Copy(szFileName, this.ProjPath + SetCE.TxtSetCECommon.txtDatums + this.DatumName + SetCE.TxtSetCECommon.txtDotDat, true);
                        }
                        catch (Exception ex)
                        {
                            PublicClass.Log2Txt(SetCE.TxtSetCECommon.txtSaveDatumFormer + ex.Message);
                        }
                    }
                }

                IsSaved = true;
                return true;
            }
            catch (Exception ex)
            {
                PublicClass.Log2Txt(SetCE.TxtSetCECommon.txtSaveDatumFormer + ex.Message);
                return (false);   
            }
        }
        #endregion
    }
}
