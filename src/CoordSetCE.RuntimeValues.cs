/*
 * Static pass-through helpers on the CoordSetCE user control. Each takes its target as object,
 * casts it to a concrete type, and performs exactly one member read, write or call. They fall into
 * three groups: argument-less RuntimeValueNN methods that hand back the result of a static method
 * on lJbY3r8DjPpVsbY8Ya; readers of ZHDBINHead values and writers of QUADATIADatumPar settings;
 * and wrappers over WinForms list, combo, check, text and general Control members. No method holds
 * state, and every one is marked NoInlining, so each remains a separate call frame. Passing an
 * object of the wrong type throws InvalidCastException at the cast.
 */
namespace QUADATIA.CoordSetCE
{
    using Lie3KxprT7r4LLLR2B;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using QUADATIA.CoordLib;

    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// Each RuntimeValueNN method takes no input and returns whatever the matching static
        /// method on lJbY3r8DjPpVsbY8Ya returns, typed as object. Callers must cast the result to
        /// the type they expect, because nothing here checks it. The number in the name follows
        /// declaration order and says nothing about which static method is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue01() 
        {
            return lJbY3r8DjPpVsbY8Ya.BBUpaJc7aM();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue02() 
        {
            return lJbY3r8DjPpVsbY8Ya.Yt5pU518cf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue03() 
        {
            return lJbY3r8DjPpVsbY8Ya.LMt8kt4Ggc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue04() 
        {
            return lJbY3r8DjPpVsbY8Ya.WtA80WQ57y();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue05() 
        {
            return lJbY3r8DjPpVsbY8Ya.a1M8XgrMRT();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue06() 
        {
            return lJbY3r8DjPpVsbY8Ya.SXD8GbSe0M();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue07() 
        {
            return lJbY3r8DjPpVsbY8Ya.Nue8wDNIQp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue08() 
        {
            return lJbY3r8DjPpVsbY8Ya.aXN8gfGyUF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue09() 
        {
            return lJbY3r8DjPpVsbY8Ya.iTipOgddEN();
        }

        /// <summary>
        /// Returns the head's Name as object. A null e throws NullReferenceException whether
        /// ZHDBINHead is a class or a struct, because both the member read and unboxing fail on
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadName(object e)
        {
            return ((ZHDBINHead) e).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue10() 
        {
            return lJbY3r8DjPpVsbY8Ya.FXv8mbpJtX();
        }

        /// <summary>
        /// GLAMN, GLAMX, GLOMN and GLOMX are read as double. Their sz-prefixed text forms are read
        /// by separate getters further down, and nothing here keeps a number and its text in step
        /// or converts one into the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadGLAMN(object e)
        {
            return ((ZHDBINHead) e).GLAMN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue11() 
        {
            return lJbY3r8DjPpVsbY8Ya.G2e8s6oPj0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadGLAMX(object e)
        {
            return ((ZHDBINHead) e).GLAMX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue12() 
        {
            return lJbY3r8DjPpVsbY8Ya.JJ88M71wvN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadGLOMN(object e)
        {
            return ((ZHDBINHead) e).GLOMN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue13() 
        {
            return lJbY3r8DjPpVsbY8Ya.Hivp1eui4M();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadGLOMX(object e)
        {
            return ((ZHDBINHead) e).GLOMX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue14() 
        {
            return lJbY3r8DjPpVsbY8Ya.Ofop8cknEd();
        }

        /// <summary>
        /// NLA and NLO are the only head values read as int; the others are double. No text getter
        /// exists for these two in this group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeadNLA(object e)
        {
            return ((ZHDBINHead) e).NLA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue15() 
        {
            return lJbY3r8DjPpVsbY8Ya.DjEpAVn2qs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeadNLO(object e)
        {
            return ((ZHDBINHead) e).NLO;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue16() 
        {
            return lJbY3r8DjPpVsbY8Ya.V4W8b3Z1WH();
        }

        /// <summary>
        /// DLA and DLO are doubles. GetHeadDLAText and GetHeadDLOText below return their sz text
        /// counterparts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadDLA(object e)
        {
            return ((ZHDBINHead) e).DLA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue17() 
        {
            return lJbY3r8DjPpVsbY8Ya.H7E8riHAin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetHeadDLO(object e)
        {
            return ((ZHDBINHead) e).DLO;
        }

        /// <summary>
        /// e must be the ComboBox's Items collection, not the ComboBox itself, or the cast fails.
        /// An empty list gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetComboItemCount(object e)
        {
            return ((ComboBox.ObjectCollection) e).Count;
        }

        /// <summary>
        /// Calls Show2UI on the ctlParaPolyFitEditor. SaveEditorFromUI further down is the matching
        /// call to SaveFromUI on the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowEditorUI(object e)
        {
            ((ctlParaPolyFitEditor) e).Show2UI();
        }

        /// <summary>
        /// Writes the int straight into PaneModel with no range check here, so any validation rests
        /// with the property setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaneModel(object e, int o)
        {
            ((QUADATIADatumPar) e).PaneModel = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue18() 
        {
            return lJbY3r8DjPpVsbY8Ya.WK48OSxWut();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue19() 
        {
            return lJbY3r8DjPpVsbY8Ya.NHI88w6qJC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue20() 
        {
            return lJbY3r8DjPpVsbY8Ya.ndX8AMLkph();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue21() 
        {
            return lJbY3r8DjPpVsbY8Ya.x5e8Y1VWY9();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue22() 
        {
            return lJbY3r8DjPpVsbY8Ya.sjX81hj7KI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue23() 
        {
            return lJbY3r8DjPpVsbY8Ya.pWo8jSuL0U();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue24() 
        {
            return lJbY3r8DjPpVsbY8Ya.pQE8URX39e();
        }

        /// <summary>
        /// The sz getters return the head's text fields as object, so callers that need a string
        /// must cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadGLAMNText(object e)
        {
            return ((ZHDBINHead) e).szGLAMN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue25() 
        {
            return lJbY3r8DjPpVsbY8Ya.mnW8ue0DIi();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadGLAMXText(object e)
        {
            return ((ZHDBINHead) e).szGLAMX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue26() 
        {
            return lJbY3r8DjPpVsbY8Ya.soH8iNrUYV();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadGLOMNText(object e)
        {
            return ((ZHDBINHead) e).szGLOMN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue27() 
        {
            return lJbY3r8DjPpVsbY8Ya.jkU8Cx0ZAL();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadGLOMXText(object e)
        {
            return ((ZHDBINHead) e).szGLOMX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue28() 
        {
            return lJbY3r8DjPpVsbY8Ya.kqa8KcKlqF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue29() 
        {
            return lJbY3r8DjPpVsbY8Ya.Pdd83TE9Mo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue30() 
        {
            return lJbY3r8DjPpVsbY8Ya.wuE8FO3pQF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadDLAText(object e)
        {
            return ((ZHDBINHead) e).szDLA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue31() 
        {
            return lJbY3r8DjPpVsbY8Ya.qnj8aEvp8a();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeadDLOText(object e)
        {
            return ((ZHDBINHead) e).szDLO;
        }

        /// <summary>
        /// Reads HGridFile. SetHGridFile below writes the same property, and SetXYGridFile writes
        /// its XY counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHGridFile(object e)
        {
            return ((QUADATIADatumPar) e).HGridFile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue32() 
        {
            return lJbY3r8DjPpVsbY8Ya.nDdhXO5TZO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue33() 
        {
            return lJbY3r8DjPpVsbY8Ya.LeshG6Wka9();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue34() 
        {
            return lJbY3r8DjPpVsbY8Ya.vRmhwCZ5ec();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue35() 
        {
            return lJbY3r8DjPpVsbY8Ya.Osuh02g10l();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue36() 
        {
            return lJbY3r8DjPpVsbY8Ya.mI3hgfqS9c();
        }

        /// <summary>
        /// Like SetPaneModel, this passes any int through unchecked; the same holds for
        /// SetHFixModel and SetGridCorrectModel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeightModel(object e, int o)
        {
            ((QUADATIADatumPar) e).HeightModel = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHFixModel(object e, int o)
        {
            ((QUADATIADatumPar) e).HFixModel = o;
        }

        /// <summary>
        /// Unlike GetComboItemCount, this takes the ComboBox itself. SelectedItem is null when
        /// nothing is selected, so callers get null rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboSelectedItem(object e)
        {
            return ((ComboBox) e).SelectedItem;
        }

        /// <summary>
        /// The (string) cast lets null through, so a null o assigns null to XYGridFile. Any
        /// non-string value throws InvalidCastException before the property is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetXYGridFile(object e, object o)
        {
            ((QUADATIADatumPar) e).XYGridFile = (string) o;
        }

        /// <summary>
        /// Same cast rule as SetXYGridFile: null is assigned as is, and a non-string value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHGridFile(object e, object o)
        {
            ((QUADATIADatumPar) e).HGridFile = (string) o;
        }

        /// <summary>
        /// An o below 0, or at or past the collection's Count, throws ArgumentOutOfRangeException.
        /// GetListItemCount gives the bound: with 5 items, valid o runs from 0 to 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItem(object e, int o)
        {
            return ((ListView.ListViewItemCollection) e)[o];
        }

        /// <summary>
        /// In WinForms, sub-item 0 stands for the item itself and later sub-items follow the
        /// columns in order, so o acts as a column index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItem(object e, int o)
        {
            return ((ListViewItem.ListViewSubItemCollection) e)[o];
        }

        /// <summary>
        /// Setting Text on sub-item 0 also changes the owning item's Text, because that sub-item
        /// represents the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubItemText(object e, object o)
        {
            ((ListViewItem.ListViewSubItem) e).Text = (string) o;
        }

        /// <summary>
        /// Counts all items in the collection, selected or not. Selection is counted separately by
        /// GetSelectedIndexCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListItemCount(object e)
        {
            return ((ListView.ListViewItemCollection) e).Count;
        }

        /// <summary>
        /// Visible reads false whenever any parent is hidden, even if the control's own flag is
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object e)
        {
            return ((Control) e).Visible;
        }

        /// <summary>
        /// Returns the sub-item's Text as object, the read counterpart of SetSubItemText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubItemText(object e)
        {
            return ((ListViewItem.ListViewSubItem) e).Text;
        }

        /// <summary>
        /// Forwards to Coord.GetRadian, casting o to string while e and s pass through unchanged.
        /// How the text is parsed, and what happens when it is bad, is decided by Coord.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToRadian(int e, object o, bool s)
        {
            return Coord.GetRadian(e, (string) o, s);
        }

        /// <summary>
        /// Returns the ListView's SelectedIndices collection as object. It is meant to be handed to
        /// GetSelectedIndexCount and GetSelectedIndex, which cast it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedIndices(object e)
        {
            return ((ListView) e).SelectedIndices;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndexCount(object e)
        {
            return ((ListView.SelectedIndexCollection) e).Count;
        }

        /// <summary>
        /// Returns the o-th selected entry, which is an index into the list's items and can be
        /// passed to GetListItem. For example, with items 2 and 5 selected the count is 2, so o may
        /// be 0 or 1, and each yields one of those item indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object e, int o)
        {
            return ((ListView.SelectedIndexCollection) e)[o];
        }

        /// <summary>
        /// Looks up a column header by position. An out-of-range o throws like GetListItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object e, int o)
        {
            return ((ListView.ColumnHeaderCollection) e)[o];
        }

        /// <summary>
        /// Column width in pixels, the unit SetControlWidth uses as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object e)
        {
            return ((ColumnHeader) e).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object e, int o)
        {
            ((Control) e).Width = o;
        }

        /// <summary>
        /// Location is measured in the parent's client coordinates, the same space
        /// SetControlLocation writes to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object e)
        {
            return ((Control) e).Location;
        }

        /// <summary>
        /// Bounds is given in the ListView's client coordinates. With columns in display order, a
        /// cell's left edge is Bounds.X plus the widths of the columns before it: an item at X = 0
        /// whose first column is 80 wide has its second cell starting at X = 80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetItemBounds(object e)
        {
            return ((ListViewItem) e).Bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object e, Point o)
        {
            ((Control) e).Location = o;
        }

        /// <summary>
        /// Focus returns false when the control cannot take input focus, for instance while it is
        /// hidden or disabled, so the result is worth checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object e)
        {
            return ((Control) e).Focus();
        }

        /// <summary>
        /// e must derive from TextBoxBase, such as a TextBox; a plain Control fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object e)
        {
            ((TextBoxBase) e).SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue37() 
        {
            return lJbY3r8DjPpVsbY8Ya.dtMh3VFOP7();
        }

        /// <summary>
        /// Removes leading and trailing white space only, so "  30.5 " becomes "30.5" while inner
        /// spaces stay. A null e throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object e)
        {
            return ((string) e).Trim();
        }

        /// <summary>
        /// Fills array e from the static data block that field handle o identifies. The array's
        /// element type must be primitive and its size must fit that block, otherwise the runtime
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeArray(object e, RuntimeFieldHandle o)
        {
            RuntimeHelpers.InitializeArray((Array) e, o);
        }

        /// <summary>
        /// Returns the position of the first character in e that appears in o, or -1 if none does.
        /// For example, "12:30" with ':' in o gives 2. A null o throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfAnyChar(object e, object o)
        {
            return ((string) e).IndexOfAny((char[]) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue38() 
        {
            return lJbY3r8DjPpVsbY8Ya.PtqAj2aNWN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue39() 
        {
            return lJbY3r8DjPpVsbY8Ya.xphhD7r1QN();
        }

        /// <summary>
        /// CheckBox and RadioButton each declare their own Checked, since their shared ButtonBase
        /// has none, which is why there are two separate readers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object e)
        {
            return ((CheckBox) e).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(object e)
        {
            return ((RadioButton) e).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCorrectModel(object e, int o)
        {
            ((QUADATIADatumPar) e).GridCorrectModel = o;
        }

        /// <summary>
        /// The save-side counterpart of ShowEditorUI, calling SaveFromUI on the same
        /// ctlParaPolyFitEditor type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveEditorFromUI(object e)
        {
            ((ctlParaPolyFitEditor) e).SaveFromUI();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object e)
        {
            return Convert.ToDouble((string) e);
        }

        /// <summary>
        /// Disabling a container also leaves its child controls unusable, even though their own
        /// Enabled flags are not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object e, bool o)
        {
            ((Control) e).Enabled = o;
        }

        /// <summary>
        /// RuntimeValue40 through RuntimeValue53 repeat the earlier forwarding form. Nothing is
        /// cached, so every call invokes the static method again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue40() 
        {
            return lJbY3r8DjPpVsbY8Ya.mmopC9Y8bk();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue41() 
        {
            return lJbY3r8DjPpVsbY8Ya.sZNpjJOF5W();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue42() 
        {
            return lJbY3r8DjPpVsbY8Ya.fXHpKsXVsf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue43() 
        {
            return lJbY3r8DjPpVsbY8Ya.nECpeEd8wF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue44() 
        {
            return lJbY3r8DjPpVsbY8Ya.RF8p08qnTO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue45() 
        {
            return lJbY3r8DjPpVsbY8Ya.YMVpkPJq83();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue46() 
        {
            return lJbY3r8DjPpVsbY8Ya.QIdpHgy0XP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue47() 
        {
            return lJbY3r8DjPpVsbY8Ya.QIfpDqlj6i();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue48() 
        {
            return lJbY3r8DjPpVsbY8Ya.vf4pQX0HMC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue49() 
        {
            return lJbY3r8DjPpVsbY8Ya.a8TpdUXrAb();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue50() 
        {
            return lJbY3r8DjPpVsbY8Ya.CQmpRWE4tD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue51() 
        {
            return lJbY3r8DjPpVsbY8Ya.xR5piRTI5B();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue52() 
        {
            return lJbY3r8DjPpVsbY8Ya.xPRpuESdyQ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RuntimeValue53() 
        {
            // As in every RuntimeValue method, the result comes back without a null check, so a
            // null from the called method reaches the caller unchanged.
            return lJbY3r8DjPpVsbY8Ya.n4npXsWQnv();
        }
    }
}
