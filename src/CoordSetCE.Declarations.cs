/*
 * Declares the controls of the coordinate-system editor and maps the names used by its event code
 * onto them. Each designer-wired event is routed to a handler with a readable name. The names are
 * expression-bodied properties, so each access reads the designer field anew and several names can
 * lead to one control; the inputControl names reach it in two steps. The file also holds the
 * editor's state, the save button's list update, the first initialisation steps, and text
 * accessors that fetch their strings at run time.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 控件声明，以及设计器名称、事件代码名称与已写方法之间的对应
    /// </summary>
    public partial class CoordSetCE : UserControl
    {
        #region 设计器创建的控件
        /// <summary>
        /// Designer fields are null until assigned, and every alias below returns whatever its
        /// field holds at the moment of access, null included.
        /// </summary>
        private TabControl tabCoordSet;
        private TabPage tabMolodensky, tabPage6, tabPage2, tabPage1, tabPage5, tabHelmert, tabPage3;
        private ComboBox cbxVRSPolyOrder, cbxPolynomialVRS, cbxGaussEllipsoid, cbxNobraK, cbxLinearHeight, cbxMolodenskyK, cbxLambda0, cbxDeltaMethod, cbxDeltaHeight, cbxTriEllipsoid, cbxPolyRegression, cbxMSCEllipsoid, cbxMolodenskyEllipsoid, cbxDeltaPhi, cbxPredefinedParameters;
        private TextBox tbxHeightAnomalyPara, tbxTranslation, tbxSeconds, tbxScaleFactor, tbxUnknown, tbxPrediction, tbxGaussUnit, tbxParameters;
        private ListView listView1, lvwManuallyScale, listView2;
        private ColumnHeader columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6;
        private Label lblVRSTrend, lblScaleFactor, lblTriParameters, label4, label1, label2, lblAnglePrecision, lblLambda0, lblPolyFit, lblPi1, lblComments, lblTriEllipsoid, lblNobraEllipsoid, label3, label5, lblDeltaLambda, lblUnknown, lblMSCEllipsoid;
        private CheckBox chkUnknown, chkOrthometricHeight, chkShowBursa, chkShowMolodensky, checkBox1, chkDegreeModel;
        private RadioButton rdbNormalizeDefault, rdbNormalizeByH, rdbKozai, rdbPointScaleFactor, rdbPolyRegress, rdbDefault, rdbAngularVRS, rdbAnglePrecision, rdbSpecify, rdbMathEllipsoid;
        private Panel panel7, pnlGaussOptions, panel3, panel4, panel2, panel1;
        private Button btnAddPredefinedParameters, buttonSave;
        /// <summary>
        /// These three custom editors are also exposed as plain Control through inputControl10 to
        /// 12.
        /// </summary>
        private ctl7ParaEditor ctl7GaussParameters;
        private ctlParaPolyRegressionEditor ctlPolyRegressionEditor;
        private ctlParaPolyFitEditor ctlFitPolynomial;
        #endregion

        #region 事件代码中的控件名称
        /// <summary>
        /// Each event-code name points at a designer field with a different name. For example,
        /// srcEllipsoidComboBox returns cbxVRSPolyOrder, so code using the first name works on the
        /// second box.
        /// </summary>
        private ComboBox srcEllipsoidComboBox => cbxVRSPolyOrder;
        private ComboBox dstEllipsoidComboBox => cbxPolynomialVRS;
        private TextBox srcEccentricityTextBox => tbxHeightAnomalyPara;
        private TextBox srcSemiMajorAxisTextBox => tbxTranslation;
        private TextBox dstEccentricityTextBox => tbxSeconds;
        private TextBox dstSemiMajorAxisTextBox => tbxScaleFactor;
        private ComboBox typeComboBox => cbxNobraK;
        /// <summary>
        /// Used as it stands; it returns listView1, as WnBZ3v7tbZ returns tbxPrediction.
        /// </summary>
        private ListView uAcZvIG2RX => listView1;
        private TextBox projValueTextBox => tbxUnknown;
        private ComboBox projFlagComboBox => cbxGaussEllipsoid;
        private ComboBox optionComboBox => cbxMolodenskyK;
        private ComboBox zoneGridComboBox => cbxLambda0;
        private ListView planeParamListView => lvwManuallyScale;
        private TextBox WnBZ3v7tbZ => tbxPrediction;
        private ctlParaPolyFitEditor polyFitEditor => ctlFitPolynomial;
        private Label zoneGridLabel => lblPi1;
        private ComboBox heightModeComboBox => cbxDeltaMethod;
        private ComboBox heightModelComboBox => cbxDeltaHeight;
        private ComboBox paramFileComboBox => cbxTriEllipsoid;
        private ListView zFsZCuQN6R => listView2;
        private TextBox FgyZT5qtUL => tbxGaussUnit;
        private Label heightGridLabel => lblTriEllipsoid;
        private ComboBox modeComboBox => cbxLinearHeight;
        private ctl7ParaEditor sevenParaEditor => ctl7GaussParameters;
        private ctlParaPolyRegressionEditor polyRegressionEditor => ctlPolyRegressionEditor;
        private ComboBox xyGrid2ComboBox => cbxPolyRegression;
        private ComboBox xyzGrid2ComboBox => cbxMSCEllipsoid;
        private ComboBox bGridComboBox => cbxMolodenskyEllipsoid;
        private ComboBox lGridComboBox => cbxDeltaPhi;
        private CheckBox xyGrid2Control => chkUnknown;
        private CheckBox xyzGrid2Control => chkOrthometricHeight;
        private CheckBox bGridControl => chkShowBursa;
        private CheckBox lGridControl => chkShowMolodensky;
        private RadioButton threeParRadioButton => rdbPolyRegress;
        private RadioButton fourParRadioButton => rdbDefault;
        private RadioButton sevenParRadioButton => rdbAngularVRS;
        private RadioButton errorParRadioButton => rdbAnglePrecision;
        private TextBox datumNameTextBox => tbxParameters;
        private ComboBox datumListComboBox => cbxPredefinedParameters;
        /// <summary>
        /// Two steps deep: inputControl1 returns srcEllipsoidComboBox, which returns
        /// cbxVRSPolyOrder, typed only as Control.
        /// </summary>
        private Control inputControl1 => srcEllipsoidComboBox;
        private Control inputControl2 => dstEllipsoidComboBox;
        private Control inputControl3 => heightModeComboBox;
        private Control inputControl4 => heightModelComboBox;
        private Control inputControl5 => zoneGridComboBox;
        private Control inputControl6 => projValueTextBox;
        private Control inputControl7 => projFlagComboBox;
        private Control inputControl8 => WnBZ3v7tbZ;
        private Control inputControl9 => FgyZT5qtUL;
        private Control inputControl10 => sevenParaEditor;
        private Control inputControl11 => polyRegressionEditor;
        private Control inputControl12 => polyFitEditor;
        private Control inputControl13 => uAcZvIG2RX;
        private Control inputControl14 => planeParamListView;
        private Control inputControl15 => zFsZCuQN6R;
        #endregion

        #region 状态
        /// <summary>
        /// These start null, 0 or false.
        /// </summary>
        private string datumName, ellipserFile, pwEOFdfXXZ, geoPath, sysPath, projPath;
        private int mSYOuRfNKr, cBCountrysSelectedIndex, planeEditRow, heightEditRow, editRow, projEditRow;
        /// <summary>
        /// saveStopped is read in buttonSave_Click right after SaveDatumFromUI returns, so its
        /// value at that moment decides whether the name is listed.
        /// </summary>
        private bool k7gOyqFXpt, saveStopped, overwriteCancelled;
        /// <summary>
        /// Null until a handler is attached.
        /// </summary>
        private EventHandler loadNewFileHandlers;
        private QUADATIATempPar tempPar;
        /// <summary>
        /// No initialiser, so null until assigned, like tempPar.
        /// </summary>
        private QUADATIADatumPar datumPar;

        /// <summary>
        /// 当前坐标系统是否已保存
        /// </summary>
        public bool IsSaved { get; set; }
        #endregion

        #region 设计器连接的事件
        /// <summary>
        /// Each designer handler only forwards sender and e, so the behaviour lives in the target;
        /// every tab switch, for instance, runs CommitEdits.
        /// </summary>
        private void tabCoordSet_SelectedIndexChanged(object sender, EventArgs e) => CommitEdits(sender, e);
        private void cbxVRSPolyOrder_SelectedIndexChanged(object sender, EventArgs e) => OnSrcEllipseChanged(sender, e);
        private void cbxPolynomialVRS_SelectedIndexChanged(object sender, EventArgs e) => OnDstEllipseChanged(sender, e);
        private void cbxNobraK_SelectedIndexChanged(object sender, EventArgs e) => ProjType_SelectedIndexChanged(sender, e);
        private void listView1_SelectedIndexChanged(object sender, EventArgs e) => OnProjParamSelectionChanged(sender, e);
        private void cbxLinearHeight_SelectedIndexChanged(object sender, EventArgs e) => ConvertType_SelectedIndexChanged(sender, e);
        private void cbxMolodenskyK_SelectedIndexChanged(object sender, EventArgs e) => OnPlaneMethodChanged(sender, e);
        private void cbxLambda0_SelectedIndexChanged(object sender, EventArgs e) => OnZoneGridChanged(sender, e);
        private void lvwManuallyScale_SelectedIndexChanged(object sender, EventArgs e) => OnPlaneParamSelectionChanged(sender, e);
        private void cbxDeltaMethod_SelectedIndexChanged(object sender, EventArgs e) => OnHeightModeChanged(sender, e);
        private void cbxDeltaHeight_SelectedIndexChanged(object sender, EventArgs e) => OnHeightModelChanged(sender, e);
        private void cbxTriEllipsoid_SelectedIndexChanged(object sender, EventArgs e) => OnHeightGridChanged(sender, e);
        private void listView2_SelectedIndexChanged(object sender, EventArgs e) => OnHeightParamSelectionChanged(sender, e);
        private void cbxPolyRegression_SelectedIndexChanged(object sender, EventArgs e) => OnXYGridFile2Changed(sender, e);
        private void cbxMSCEllipsoid_SelectedIndexChanged(object sender, EventArgs e) => OnXYZGridFile2Changed(sender, e);
        private void cbxMolodenskyEllipsoid_SelectedIndexChanged(object sender, EventArgs e) => OnBGridFileChanged(sender, e);
        private void cbxDeltaPhi_SelectedIndexChanged(object sender, EventArgs e) => OnLGridFileChanged(sender, e);
        /// <summary>
        /// CheckedChanged fires on the button losing its check as well as on the one gaining it, so
        /// moving the choice between two of these buttons runs both their handlers.
        /// </summary>
        private void rdbFitMethod_CheckedChanged(object sender, EventArgs e) => OnExpandMethodChanged1(sender, e);
        private void rdbAngularVRS_CheckedChanged(object sender, EventArgs e) => OnExpandMethodChanged2(sender, e);
        private void rdbAnglePrecision_CheckedChanged(object sender, EventArgs e) => OnExpandMethodChanged3(sender, e);
        private void chkDegreeModel_CheckedChanged(object sender, EventArgs e) => OnIgnoredEvent(sender, e);
        private void tbxParameters_TextChanged(object sender, EventArgs e) => OnIgnoredEvent2(sender, e);
        private void cbxPredefinedParameters_SelectedIndexChanged(object sender, EventArgs e) => OnDatumFileSelected(sender, e);
        private void btnAddPredefinedParameters_Click(object sender, EventArgs e) => OnOpenDatumFileClick(sender, e);

        /// <summary>
        /// 保存当前坐标系统；新保存的名称加入坐标系统列表
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // SaveDatumFromUI always runs first. The name is added only when the save reports
            // success, saveStopped is false afterwards, and the list holds no equal string yet.
            // Items.Contains compares with Equals, which is case-sensitive for strings, so 'A' and
            // 'a' become two entries. DatumName is read after the save, so it reflects any change
            // the save made.
            if (SaveDatumFromUI() && !saveStopped && !datumListComboBox.Items.Contains(DatumName))
                datumListComboBox.Items.Add(DatumName);
        }
        #endregion

        #region 初始化的步骤

        /// <summary>
        /// 分带格网列表列出 GeoPath 中的格网文件，再填充其余格网列表
        /// </summary>
        private void InitDatumLists()
        {
            // Cleared first so a repeated call does not list files twice.
            zoneGridComboBox.Items.Clear();
            // GetFiles searches only the top level of GeoPath and throws if the folder is missing.
            // Only the bare file name is kept, matching how DatumReader joins geoPath and the name
            // with a backslash.
            foreach (FileInfo file in new DirectoryInfo(GeoPath).GetFiles(Coord.Common.InitCoord.G2BinFileName))
                zoneGridComboBox.Items.Add(file.Name);
            FillGridFileLists();
        }

        private void InitOtherCbs()
        {
            // The height-model list is filled before the mode list.
            FillHeightModelList();
            FillModeList();
        }

        /// <summary>
        /// 使选项卡面板在控件中居中
        /// </summary>
        private void KeepInTheMiddle()
        {
            // Integer division floors: a 650-pixel control and a 600-pixel panel give Left 25. A
            // panel wider than the control would give a negative value, which is clamped to 0 so
            // the panel's left edge stays visible.
            panel1.Left = Math.Max(0, (ClientSize.Width - panel1.Width) / 2);
        }
        #endregion

        #region 数值换算的其他名称
        /// <summary>
        /// The cast to object makes overload resolution choose the ParseDouble(object) form even
        /// where another overload takes a string.
        /// </summary>
        private static double ParseValue(string text) => ParseDouble((object)text);
        #endregion

        #region 包装方法的其他名称
        /// <summary>
        /// Passes all four arguments to DataTextOut unchanged, so a false write is forwarded as it
        /// is despite this method's name.
        /// </summary>
        internal static int WriteDatumPar(object datumPar, object writer, object reader, bool write) => DataTextOut(datumPar, writer, reader, write);
        #endregion

        #region 文本
        /// <summary>
        /// NoInlining keeps each of these as a separate call rather than folded into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue54()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.V54();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue55()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.V55();
        }

        /// <summary>
        /// Each accessor fetches its value on every call, with no caching here, and casts it to
        /// string. A null comes back as null, and a value of another type throws
        /// InvalidCastException.
        /// </summary>
        private static string LabelFpDX() => (string)RuntimeValue01();
        private static string LabelFpDY() => (string)RuntimeValue02();
        private static string LabelFpK() => (string)RuntimeValue03();
        private static string LabelFpT() => (string)RuntimeValue04();
        private static string A168cbTmuc89624AJV9() => (string)RuntimeValue05();
        private static string h65dlsTE3mgVBbVBML3() => (string)RuntimeValue06();
        private static string sSNrwnTpV4PUrgEmHXw() => (string)RuntimeValue07();
        private static string xWkE7lT6KOBag4HdNMV() => (string)RuntimeValue08();
        private static string L4MfjqT0mvpYoUdMsw4() => (string)RuntimeValue09();
        private static string cNoP1cTfH2UJq23XyXN() => (string)RuntimeValue10();
        /// <summary>
        /// LabelGridFile through LabelLonStep read RuntimeValue11 to 19 in the order listed.
        /// </summary>
        private static string LabelGridFile() => (string)RuntimeValue11();
        private static string LabelMinLat() => (string)RuntimeValue12();
        private static string LabelMinLon() => (string)RuntimeValue13();
        private static string LabelMaxLat() => (string)RuntimeValue14();
        private static string LabelMaxLon() => (string)RuntimeValue15();
        private static string LabelRowCount() => (string)RuntimeValue16();
        private static string LabelColCount() => (string)RuntimeValue17();
        private static string LabelLatStep() => (string)RuntimeValue18();
        private static string LabelLonStep() => (string)RuntimeValue19();
        private static string qXT55vIPfjBMk4pTgZL() => (string)RuntimeValue20();
        private static string D2p35fTIMeVPBK7mWU2() => (string)RuntimeValue21();
        private static string JosP4kI1mlgRqA3qkaS() => (string)RuntimeValue22();
        private static string icq3j7ILmD3RtFjJe6G() => (string)RuntimeValue23();
        private static string xWmdcqIn86AC1nqpUFr() => (string)RuntimeValue24();
        private static string iDEkp5IzVYyoyXS6LIn() => (string)RuntimeValue25();
        private static string EMwIoITTGYyIjoWVfUS() => (string)RuntimeValue26();
        private static string qmXY71TlM9qLBxe5IrY() => (string)RuntimeValue27();
        private static string POqQMTTAt50OHRWOvHU() => (string)RuntimeValue28();
        private static string GqvE2KT2UhB4UQFKGk5() => (string)RuntimeValue29();
        private static string fsagoPTNP9roVMm0lwm() => (string)RuntimeValue30();
        private static string BwV86lTYWpHWV3G8iiw() => (string)RuntimeValue31();
        /// <summary>
        /// ErrorText reads RuntimeValue32.
        /// </summary>
        private static string ErrorText() => (string)RuntimeValue32();
        /// <summary>
        /// LabelThp and LabelFhp accessors read RuntimeValue33 to 42, named after the field order
        /// of THPsPar and FHPsPar.
        /// </summary>
        private static string LabelThpH0() => (string)RuntimeValue33();
        private static string LabelThpKb() => (string)RuntimeValue34();
        private static string LabelThpKl() => (string)RuntimeValue35();
        private static string LabelThpN0() => (string)RuntimeValue36();
        private static string LabelThpE0() => (string)RuntimeValue37();
        private static string LabelFhpH0() => (string)RuntimeValue38();
        private static string LabelFhpKb() => (string)RuntimeValue39();
        private static string LabelFhpKl() => (string)RuntimeValue40();
        private static string LabelFhpB0() => (string)RuntimeValue41();
        private static string LabelFhpL0() => (string)RuntimeValue42();
        private static string z1YXUXyItYJclI3swPa() => (string)RuntimeValue43();
        private static string SV4xUoyThBbKTCy1O3R() => (string)RuntimeValue44();
        private static string yD6uREylPwVmDug71Ib() => (string)RuntimeValue45();
        private static string abQIoeyyFpBUg1eNNaI() => (string)RuntimeValue46();
        private static string xYZEhHydeYpdlH4WkV9() => (string)RuntimeValue47();
        private static string AAYWlUy2fsEJp3HFn84() => (string)RuntimeValue48();
        /// <summary>
        /// ModeText1 to 4 read RuntimeValue49 to 52, and TypeText1 reads RuntimeValue53.
        /// </summary>
        private static string ModeText1() => (string)RuntimeValue49();
        private static string ModeText2() => (string)RuntimeValue50();
        private static string ModeText3() => (string)RuntimeValue51();
        private static string ModeText4() => (string)RuntimeValue52();
        private static string TypeText1() => (string)RuntimeValue53();
        /// <summary>
        /// TypeText2 and TypeText3 go through RuntimeValue54 and RuntimeValue55 above, which call
        /// into Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.
        /// </summary>
        private static string TypeText2() => (string)RuntimeValue54();
        private static string TypeText3() => (string)RuntimeValue55();
        /// <summary>
        /// This group reads GetStaticValue01 to 20 instead of the RuntimeValue series.
        /// </summary>
        private static string yDntFclrb4diIUWFQB5() => (string)GetStaticValue01();
        private static string rayqmRlDIjE4UjbieTi() => (string)GetStaticValue02();
        private static string CQuttHlojaHalpdvlfe() => (string)GetStaticValue03();
        private static string s0dUoZle4DJyMnTiBbP() => (string)GetStaticValue04();
        private static string QoBg9TliJ4Nkxbx0Pqc() => (string)GetStaticValue05();
        private static string hpNBtilU8iI932GDXuY() => (string)GetStaticValue06();
        private static string tNsPAwl8r51mHBlswiA() => (string)GetStaticValue07();
        private static string ojkSs8lPtI0BwJabUXo() => (string)GetStaticValue08();
        private static string rDfeLMljBCogKaIKwoW() => (string)GetStaticValue09();
        private static string pTk6DflSbZcRKF2KmSd() => (string)GetStaticValue10();
        private static string rf9sI9l1dFm2S2hAa0k() => (string)GetStaticValue11();
        private static string RFPOGMlLJZn6LYxV6U8() => (string)GetStaticValue12();
        private static string xMpq4nlnSbW8GfXbUUN() => (string)GetStaticValue13();
        private static string HU18Fhlz6f931QLtwQL() => (string)GetStaticValue14();
        private static string CkN88ayAYB282Fr4PN5() => (string)GetStaticValue15();
        private static string DajbkryCY0aLa8nrjLu() => (string)GetStaticValue16();
        private static string QSuCAryZu4jrIKdXBVq() => (string)GetStaticValue17();
        private static string cQ9sTOyNP07u2eNhyAc() => (string)GetStaticValue18();
        private static string oAd4LlyYnhiu1UJE2b9() => (string)GetStaticValue19();
        private static string oxrrvOywDtrOOZEpItC() => (string)GetStaticValue20();
        /// <summary>
        /// Second names that call accessors above. LabelDX reaches RuntimeValue05 through
        /// A168cbTmuc89624AJV9, which is a different value from the RuntimeValue01 read by
        /// LabelFpDX.
        /// </summary>
        private static string LabelDX() => A168cbTmuc89624AJV9();
        private static string LabelDY() => h65dlsTE3mgVBbVBML3();
        private static string LabelK() => sSNrwnTpV4PUrgEmHXw();
        private static string LabelT() => xWkE7lT6KOBag4HdNMV();
        private static string LabelX0() => L4MfjqT0mvpYoUdMsw4();
        private static string LabelY0() => cNoP1cTfH2UJq23XyXN();
        /// <summary>
        /// TNeawYTywGvvSoRjjvF and sI2sXuTdGnhd7QwZ9Vc reach RuntimeValue26 and 27.
        /// </summary>
        private static string TNeawYTywGvvSoRjjvF() => EMwIoITTGYyIjoWVfUS();
        private static string sI2sXuTdGnhd7QwZ9Vc() => qmXY71TlM9qLBxe5IrY();
        /// <summary>
        /// NoneText reaches RuntimeValue43 through z1YXUXyItYJclI3swPa.
        /// </summary>
        private static string NoneText() => z1YXUXyItYJclI3swPa();
        #endregion
    }
}
