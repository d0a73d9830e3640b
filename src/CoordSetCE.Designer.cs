using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.CoordSetCE
{
    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// Layout comes from resources, so sizes and texts change per culture.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CoordSetCE));
            this.tabCoordSet = new TabControl();
            this.tabMolodensky = new TabPage();
            this.tbxHeightAnomalyPara = new TextBox();
            this.tbxTranslation = new TextBox();
            this.lblVRSTrend = new Label();
            this.lblScaleFactor = new Label();
            this.lblTriParameters = new Label();
            this.cbxVRSPolyOrder = new ComboBox();
            this.tbxSeconds = new TextBox();
            this.tbxScaleFactor = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbxPolynomialVRS = new ComboBox();
            this.tabPage6 = new TabPage();
            this.cbxGaussEllipsoid = new ComboBox();
            this.tbxUnknown = new TextBox();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.cbxNobraK = new ComboBox();
            this.lblAnglePrecision = new Label();
            this.tabPage2 = new TabPage();
            this.cbxLinearHeight = new ComboBox();
            this.lblLambda0 = new Label();
            this.ctl7GaussParameters = new ctl7ParaEditor();
            this.ctlPolyRegressionEditor = new ctlParaPolyRegressionEditor();
            this.tabPage1 = new TabPage();
            this.tbxPrediction = new TextBox();
            this.cbxMolodenskyK = new ComboBox();
            this.lblPolyFit = new Label();
            this.ctlFitPolynomial = new ctlParaPolyFitEditor();
            this.lvwManuallyScale = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.cbxLambda0 = new ComboBox();
            this.lblPi1 = new Label();
            this.tabPage5 = new TabPage();
            this.tbxGaussUnit = new TextBox();
            this.listView2 = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.cbxDeltaMethod = new ComboBox();
            this.lblComments = new Label();
            this.cbxDeltaHeight = new ComboBox();
            this.cbxTriEllipsoid = new ComboBox();
            this.lblTriEllipsoid = new Label();
            this.tabHelmert = new TabPage();
            this.cbxPolyRegression = new ComboBox();
            this.chkUnknown = new CheckBox();
            this.cbxMSCEllipsoid = new ComboBox();
            this.cbxMolodenskyEllipsoid = new ComboBox();
            this.cbxDeltaPhi = new ComboBox();
            this.chkOrthometricHeight = new CheckBox();
            this.chkShowBursa = new CheckBox();
            this.chkShowMolodensky = new CheckBox();
            this.tabPage3 = new TabPage();
            this.panel7 = new Panel();
            this.rdbNormalizeDefault = new RadioButton();
            this.rdbNormalizeByH = new RadioButton();
            this.lblNobraEllipsoid = new Label();
            this.label3 = new Label();
            this.pnlGaussOptions = new Panel();
            this.rdbKozai = new RadioButton();
            this.rdbPointScaleFactor = new RadioButton();
            this.panel3 = new Panel();
            this.rdbPolyRegress = new RadioButton();
            this.rdbDefault = new RadioButton();
            this.rdbAngularVRS = new RadioButton();
            this.rdbAnglePrecision = new RadioButton();
            this.checkBox1 = new CheckBox();
            this.chkDegreeModel = new CheckBox();
            this.label5 = new Label();
            this.lblDeltaLambda = new Label();
            this.panel4 = new Panel();
            this.rdbSpecify = new RadioButton();
            this.rdbMathEllipsoid = new RadioButton();
            this.lblUnknown = new Label();
            this.lblMSCEllipsoid = new Label();
            this.panel2 = new Panel();
            this.tbxParameters = new TextBox();
            this.btnAddPredefinedParameters = new Button();
            this.buttonSave = new Button();
            this.cbxPredefinedParameters = new ComboBox();
            this.panel1 = new Panel();
            this.tabCoordSet.SuspendLayout();
            this.tabMolodensky.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabHelmert.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlGaussOptions.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.tabCoordSet, "tabCoordSet");
            this.tabCoordSet.Controls.Add(this.tabMolodensky);
            this.tabCoordSet.Controls.Add(this.tabPage6);
            this.tabCoordSet.Controls.Add(this.tabPage2);
            this.tabCoordSet.Controls.Add(this.tabPage1);
            this.tabCoordSet.Controls.Add(this.tabPage5);
            this.tabCoordSet.Controls.Add(this.tabHelmert);
            this.tabCoordSet.Controls.Add(this.tabPage3);
            this.tabCoordSet.Name = "tabCoordSet";
            this.tabCoordSet.SelectedIndex = 0;
            this.tabCoordSet.TabStop = false;
            this.tabCoordSet.SelectedIndexChanged += new EventHandler(this.tabCoordSet_SelectedIndexChanged);

            resources.ApplyResources(this.tabMolodensky, "tabMolodensky");
            this.tabMolodensky.Controls.Add(this.tbxHeightAnomalyPara);
            this.tabMolodensky.Controls.Add(this.tbxTranslation);
            this.tabMolodensky.Controls.Add(this.lblVRSTrend);
            this.tabMolodensky.Controls.Add(this.lblScaleFactor);
            this.tabMolodensky.Controls.Add(this.lblTriParameters);
            this.tabMolodensky.Controls.Add(this.cbxVRSPolyOrder);
            this.tabMolodensky.Controls.Add(this.tbxSeconds);
            this.tabMolodensky.Controls.Add(this.tbxScaleFactor);
            this.tabMolodensky.Controls.Add(this.label4);
            this.tabMolodensky.Controls.Add(this.label1);
            this.tabMolodensky.Controls.Add(this.label2);
            this.tabMolodensky.Controls.Add(this.cbxPolynomialVRS);
            this.tabMolodensky.Name = "tabMolodensky";
            this.tabMolodensky.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.tbxHeightAnomalyPara, "tbxHeightAnomalyPara");
            this.tbxHeightAnomalyPara.Name = "tbxHeightAnomalyPara";
            this.tbxHeightAnomalyPara.ReadOnly = true;

            resources.ApplyResources(this.tbxTranslation, "tbxTranslation");
            this.tbxTranslation.Name = "tbxTranslation";
            this.tbxTranslation.ReadOnly = true;

            resources.ApplyResources(this.lblVRSTrend, "lblVRSTrend");
            this.lblVRSTrend.Name = "lblVRSTrend";

            resources.ApplyResources(this.lblScaleFactor, "lblScaleFactor");
            this.lblScaleFactor.Name = "lblScaleFactor";

            resources.ApplyResources(this.lblTriParameters, "lblTriParameters");
            this.lblTriParameters.Name = "lblTriParameters";

            resources.ApplyResources(this.cbxVRSPolyOrder, "cbxVRSPolyOrder");
            this.cbxVRSPolyOrder.Name = "cbxVRSPolyOrder";
            this.cbxVRSPolyOrder.SelectedIndexChanged += new EventHandler(this.cbxVRSPolyOrder_SelectedIndexChanged);

            resources.ApplyResources(this.tbxSeconds, "tbxSeconds");
            this.tbxSeconds.Name = "tbxSeconds";
            this.tbxSeconds.ReadOnly = true;

            resources.ApplyResources(this.tbxScaleFactor, "tbxScaleFactor");
            this.tbxScaleFactor.Name = "tbxScaleFactor";
            this.tbxScaleFactor.ReadOnly = true;

            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";

            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.cbxPolynomialVRS, "cbxPolynomialVRS");
            this.cbxPolynomialVRS.Name = "cbxPolynomialVRS";
            this.cbxPolynomialVRS.SelectedIndexChanged += new EventHandler(this.cbxPolynomialVRS_SelectedIndexChanged);

            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Controls.Add(this.cbxGaussEllipsoid);
            this.tabPage6.Controls.Add(this.tbxUnknown);
            this.tabPage6.Controls.Add(this.listView1);
            this.tabPage6.Controls.Add(this.cbxNobraK);
            this.tabPage6.Controls.Add(this.lblAnglePrecision);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.cbxGaussEllipsoid, "cbxGaussEllipsoid");
            this.cbxGaussEllipsoid.Items.AddRange(new object[] {
                resources.GetString("cbxGaussEllipsoid.Items"),
                resources.GetString("cbxGaussEllipsoid.Items1")});
            this.cbxGaussEllipsoid.Name = "cbxGaussEllipsoid";

            resources.ApplyResources(this.tbxUnknown, "tbxUnknown");
            this.tbxUnknown.BackColor = SystemColors.Control;
            this.tbxUnknown.BorderStyle = BorderStyle.None;
            this.tbxUnknown.Name = "tbxUnknown";

            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);

            resources.ApplyResources(this.columnHeader1, "columnHeader1");

            resources.ApplyResources(this.columnHeader2, "columnHeader2");

            resources.ApplyResources(this.cbxNobraK, "cbxNobraK");
            this.cbxNobraK.Name = "cbxNobraK";
            this.cbxNobraK.SelectedIndexChanged += new EventHandler(this.cbxNobraK_SelectedIndexChanged);

            resources.ApplyResources(this.lblAnglePrecision, "lblAnglePrecision");
            this.lblAnglePrecision.Name = "lblAnglePrecision";

            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.cbxLinearHeight);
            this.tabPage2.Controls.Add(this.lblLambda0);
            this.tabPage2.Controls.Add(this.ctl7GaussParameters);
            this.tabPage2.Controls.Add(this.ctlPolyRegressionEditor);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.cbxLinearHeight, "cbxLinearHeight");
            this.cbxLinearHeight.Name = "cbxLinearHeight";
            this.cbxLinearHeight.SelectedIndexChanged += new EventHandler(this.cbxLinearHeight_SelectedIndexChanged);

            resources.ApplyResources(this.lblLambda0, "lblLambda0");
            this.lblLambda0.Name = "lblLambda0";

            resources.ApplyResources(this.ctl7GaussParameters, "ctl7GaussParameters");
            this.ctl7GaussParameters.Name = "ctl7GaussParameters";

            resources.ApplyResources(this.ctlPolyRegressionEditor, "ctlPolyRegressionEditor");
            this.ctlPolyRegressionEditor.Name = "ctlPolyRegressionEditor";

            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.tbxPrediction);
            this.tabPage1.Controls.Add(this.cbxMolodenskyK);
            this.tabPage1.Controls.Add(this.lblPolyFit);
            this.tabPage1.Controls.Add(this.ctlFitPolynomial);
            this.tabPage1.Controls.Add(this.lvwManuallyScale);
            this.tabPage1.Controls.Add(this.cbxLambda0);
            this.tabPage1.Controls.Add(this.lblPi1);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.tbxPrediction, "tbxPrediction");
            this.tbxPrediction.BackColor = SystemColors.Control;
            this.tbxPrediction.BorderStyle = BorderStyle.None;
            this.tbxPrediction.Name = "tbxPrediction";

            resources.ApplyResources(this.cbxMolodenskyK, "cbxMolodenskyK");
            this.cbxMolodenskyK.Name = "cbxMolodenskyK";
            this.cbxMolodenskyK.SelectedIndexChanged += new EventHandler(this.cbxMolodenskyK_SelectedIndexChanged);

            resources.ApplyResources(this.lblPolyFit, "lblPolyFit");
            this.lblPolyFit.Name = "lblPolyFit";

            resources.ApplyResources(this.ctlFitPolynomial, "ctlFitPolynomial");
            this.ctlFitPolynomial.Name = "ctlFitPolynomial";

            resources.ApplyResources(this.lvwManuallyScale, "lvwManuallyScale");
            this.lvwManuallyScale.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader3,
                this.columnHeader4});
            this.lvwManuallyScale.FullRowSelect = true;
            this.lvwManuallyScale.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwManuallyScale.Name = "lvwManuallyScale";
            this.lvwManuallyScale.UseCompatibleStateImageBehavior = false;
            this.lvwManuallyScale.View = View.Details;
            this.lvwManuallyScale.SelectedIndexChanged += new EventHandler(this.lvwManuallyScale_SelectedIndexChanged);

            resources.ApplyResources(this.columnHeader3, "columnHeader3");

            resources.ApplyResources(this.columnHeader4, "columnHeader4");

            resources.ApplyResources(this.cbxLambda0, "cbxLambda0");
            this.cbxLambda0.Name = "cbxLambda0";
            this.cbxLambda0.SelectedIndexChanged += new EventHandler(this.cbxLambda0_SelectedIndexChanged);

            resources.ApplyResources(this.lblPi1, "lblPi1");
            this.lblPi1.Name = "lblPi1";

            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Controls.Add(this.tbxGaussUnit);
            this.tabPage5.Controls.Add(this.listView2);
            this.tabPage5.Controls.Add(this.cbxDeltaMethod);
            this.tabPage5.Controls.Add(this.lblComments);
            this.tabPage5.Controls.Add(this.cbxDeltaHeight);
            this.tabPage5.Controls.Add(this.cbxTriEllipsoid);
            this.tabPage5.Controls.Add(this.lblTriEllipsoid);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.tbxGaussUnit, "tbxGaussUnit");
            this.tbxGaussUnit.BackColor = SystemColors.Control;
            this.tbxGaussUnit.BorderStyle = BorderStyle.None;
            this.tbxGaussUnit.Name = "tbxGaussUnit";

            resources.ApplyResources(this.listView2, "listView2");
            this.listView2.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader5,
                this.columnHeader6});
            this.listView2.FullRowSelect = true;
            this.listView2.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView2.Name = "listView2";
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = View.Details;
            this.listView2.SelectedIndexChanged += new EventHandler(this.listView2_SelectedIndexChanged);

            resources.ApplyResources(this.columnHeader5, "columnHeader5");

            resources.ApplyResources(this.columnHeader6, "columnHeader6");

            resources.ApplyResources(this.cbxDeltaMethod, "cbxDeltaMethod");
            this.cbxDeltaMethod.Name = "cbxDeltaMethod";
            this.cbxDeltaMethod.SelectedIndexChanged += new EventHandler(this.cbxDeltaMethod_SelectedIndexChanged);

            resources.ApplyResources(this.lblComments, "lblComments");
            this.lblComments.Name = "lblComments";

            resources.ApplyResources(this.cbxDeltaHeight, "cbxDeltaHeight");
            this.cbxDeltaHeight.Name = "cbxDeltaHeight";
            this.cbxDeltaHeight.SelectedIndexChanged += new EventHandler(this.cbxDeltaHeight_SelectedIndexChanged);

            resources.ApplyResources(this.cbxTriEllipsoid, "cbxTriEllipsoid");
            this.cbxTriEllipsoid.Name = "cbxTriEllipsoid";
            this.cbxTriEllipsoid.SelectedIndexChanged += new EventHandler(this.cbxTriEllipsoid_SelectedIndexChanged);

            resources.ApplyResources(this.lblTriEllipsoid, "lblTriEllipsoid");
            this.lblTriEllipsoid.Name = "lblTriEllipsoid";

            resources.ApplyResources(this.tabHelmert, "tabHelmert");
            this.tabHelmert.Controls.Add(this.cbxPolyRegression);
            this.tabHelmert.Controls.Add(this.chkUnknown);
            this.tabHelmert.Controls.Add(this.cbxMSCEllipsoid);
            this.tabHelmert.Controls.Add(this.cbxMolodenskyEllipsoid);
            this.tabHelmert.Controls.Add(this.cbxDeltaPhi);
            this.tabHelmert.Controls.Add(this.chkOrthometricHeight);
            this.tabHelmert.Controls.Add(this.chkShowBursa);
            this.tabHelmert.Controls.Add(this.chkShowMolodensky);
            this.tabHelmert.Name = "tabHelmert";
            this.tabHelmert.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.cbxPolyRegression, "cbxPolyRegression");
            this.cbxPolyRegression.Name = "cbxPolyRegression";
            this.cbxPolyRegression.SelectedIndexChanged += new EventHandler(this.cbxPolyRegression_SelectedIndexChanged);

            resources.ApplyResources(this.chkUnknown, "chkUnknown");
            this.chkUnknown.Name = "chkUnknown";

            resources.ApplyResources(this.cbxMSCEllipsoid, "cbxMSCEllipsoid");
            this.cbxMSCEllipsoid.Name = "cbxMSCEllipsoid";
            this.cbxMSCEllipsoid.SelectedIndexChanged += new EventHandler(this.cbxMSCEllipsoid_SelectedIndexChanged);

            resources.ApplyResources(this.cbxMolodenskyEllipsoid, "cbxMolodenskyEllipsoid");
            this.cbxMolodenskyEllipsoid.Name = "cbxMolodenskyEllipsoid";
            this.cbxMolodenskyEllipsoid.SelectedIndexChanged += new EventHandler(this.cbxMolodenskyEllipsoid_SelectedIndexChanged);

            resources.ApplyResources(this.cbxDeltaPhi, "cbxDeltaPhi");
            this.cbxDeltaPhi.Name = "cbxDeltaPhi";
            this.cbxDeltaPhi.SelectedIndexChanged += new EventHandler(this.cbxDeltaPhi_SelectedIndexChanged);

            resources.ApplyResources(this.chkOrthometricHeight, "chkOrthometricHeight");
            this.chkOrthometricHeight.Name = "chkOrthometricHeight";

            resources.ApplyResources(this.chkShowBursa, "chkShowBursa");
            this.chkShowBursa.Name = "chkShowBursa";

            resources.ApplyResources(this.chkShowMolodensky, "chkShowMolodensky");
            this.chkShowMolodensky.Name = "chkShowMolodensky";

            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.panel7);
            this.tabPage3.Controls.Add(this.lblNobraEllipsoid);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.pnlGaussOptions);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.checkBox1);
            this.tabPage3.Controls.Add(this.chkDegreeModel);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.lblDeltaLambda);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Controls.Add(this.lblUnknown);
            this.tabPage3.Controls.Add(this.lblMSCEllipsoid);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.rdbNormalizeDefault);
            this.panel7.Controls.Add(this.rdbNormalizeByH);
            this.panel7.Name = "panel7";

            resources.ApplyResources(this.rdbNormalizeDefault, "rdbNormalizeDefault");
            this.rdbNormalizeDefault.Checked = true;
            this.rdbNormalizeDefault.Name = "rdbNormalizeDefault";
            this.rdbNormalizeDefault.TabStop = true;
            this.rdbNormalizeDefault.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rdbNormalizeByH, "rdbNormalizeByH");
            this.rdbNormalizeByH.Name = "rdbNormalizeByH";
            this.rdbNormalizeByH.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.lblNobraEllipsoid, "lblNobraEllipsoid");
            this.lblNobraEllipsoid.Name = "lblNobraEllipsoid";

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            resources.ApplyResources(this.pnlGaussOptions, "pnlGaussOptions");
            this.pnlGaussOptions.Controls.Add(this.rdbKozai);
            this.pnlGaussOptions.Controls.Add(this.rdbPointScaleFactor);
            this.pnlGaussOptions.Name = "pnlGaussOptions";

            resources.ApplyResources(this.rdbKozai, "rdbKozai");
            this.rdbKozai.Name = "rdbKozai";

            resources.ApplyResources(this.rdbPointScaleFactor, "rdbPointScaleFactor");
            this.rdbPointScaleFactor.Checked = true;
            this.rdbPointScaleFactor.Name = "rdbPointScaleFactor";
            this.rdbPointScaleFactor.TabStop = true;

            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.rdbPolyRegress);
            this.panel3.Controls.Add(this.rdbDefault);
            this.panel3.Controls.Add(this.rdbAngularVRS);
            this.panel3.Controls.Add(this.rdbAnglePrecision);
            this.panel3.Name = "panel3";

            resources.ApplyResources(this.rdbPolyRegress, "rdbPolyRegress");
            this.rdbPolyRegress.Checked = true;
            this.rdbPolyRegress.Name = "rdbPolyRegress";
            this.rdbPolyRegress.TabStop = true;
            this.rdbPolyRegress.CheckedChanged += new EventHandler(this.rdbFitMethod_CheckedChanged);

            resources.ApplyResources(this.rdbDefault, "rdbDefault");
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.CheckedChanged += new EventHandler(this.rdbFitMethod_CheckedChanged);

            resources.ApplyResources(this.rdbAngularVRS, "rdbAngularVRS");
            this.rdbAngularVRS.Name = "rdbAngularVRS";
            this.rdbAngularVRS.CheckedChanged += new EventHandler(this.rdbAngularVRS_CheckedChanged);

            resources.ApplyResources(this.rdbAnglePrecision, "rdbAnglePrecision");
            this.rdbAnglePrecision.Name = "rdbAnglePrecision";
            this.rdbAnglePrecision.CheckedChanged += new EventHandler(this.rdbAnglePrecision_CheckedChanged);

            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";

            resources.ApplyResources(this.chkDegreeModel, "chkDegreeModel");
            this.chkDegreeModel.Name = "chkDegreeModel";
            this.chkDegreeModel.CheckedChanged += new EventHandler(this.chkDegreeModel_CheckedChanged);

            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";

            resources.ApplyResources(this.lblDeltaLambda, "lblDeltaLambda");
            this.lblDeltaLambda.Name = "lblDeltaLambda";

            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.rdbSpecify);
            this.panel4.Controls.Add(this.rdbMathEllipsoid);
            this.panel4.Name = "panel4";

            resources.ApplyResources(this.rdbSpecify, "rdbSpecify");
            this.rdbSpecify.Checked = true;
            this.rdbSpecify.Name = "rdbSpecify";
            this.rdbSpecify.TabStop = true;

            resources.ApplyResources(this.rdbMathEllipsoid, "rdbMathEllipsoid");
            this.rdbMathEllipsoid.Name = "rdbMathEllipsoid";

            resources.ApplyResources(this.lblUnknown, "lblUnknown");
            this.lblUnknown.Name = "lblUnknown";

            resources.ApplyResources(this.lblMSCEllipsoid, "lblMSCEllipsoid");
            this.lblMSCEllipsoid.Name = "lblMSCEllipsoid";

            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tbxParameters);
            this.panel2.Controls.Add(this.btnAddPredefinedParameters);
            this.panel2.Controls.Add(this.buttonSave);
            this.panel2.Controls.Add(this.cbxPredefinedParameters);
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.tbxParameters, "tbxParameters");
            this.tbxParameters.Name = "tbxParameters";
            this.tbxParameters.TextChanged += new EventHandler(this.tbxParameters_TextChanged);

            resources.ApplyResources(this.btnAddPredefinedParameters, "btnAddPredefinedParameters");
            this.btnAddPredefinedParameters.Name = "btnAddPredefinedParameters";
            this.btnAddPredefinedParameters.Click += new EventHandler(this.btnAddPredefinedParameters_Click);

            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);

            resources.ApplyResources(this.cbxPredefinedParameters, "cbxPredefinedParameters");
            this.cbxPredefinedParameters.DropDownHeight = 300;
            this.cbxPredefinedParameters.Name = "cbxPredefinedParameters";
            this.cbxPredefinedParameters.SelectedIndexChanged += new EventHandler(this.cbxPredefinedParameters_SelectedIndexChanged);

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tabCoordSet);
            this.panel1.Name = "panel1";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "CoordSetCE";
            this.tabCoordSet.ResumeLayout(false);
            this.tabMolodensky.ResumeLayout(false);
            this.tabMolodensky.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabHelmert.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.pnlGaussOptions.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
