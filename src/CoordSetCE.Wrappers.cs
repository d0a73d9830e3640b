/*
 * Static adapters that take their operands typed as object, cast each to a concrete WinForms,
 * file, string, delegate or coordinate-library type, and perform exactly one member access or call
 * on it. They keep no state and need no call order among themselves, so any of them can be called
 * on its own. A wrong runtime type fails at the cast with InvalidCastException. A null operand
 * passes a reference cast and then fails at the member access with NullReferenceException. The
 * exceptions are the static calls (Concat, File, Directory, Delegate, MessageBox), which apply
 * their own null rules.
 */
using global::System;
using global::System.Collections;
using global::System.IO;
using global::System.Windows.Forms;
using global::QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE;

public partial class CoordSetCE : UserControl
{
	internal static void SetListViewHeaderStyle(object listView, ColumnHeaderStyle style)
	{
		((ListView)listView).HeaderStyle = style;
	}

	internal static void SetListViewUseCompatibleStateImageBehavior(object listView, bool value)
	{
		((ListView)listView).UseCompatibleStateImageBehavior = value;
	}

	internal static void SetListViewView(object listView, View view)
	{
		((ListView)listView).View = view;
	}

	/// <summary>
	/// The handler must be an EventHandler instance, not just any delegate, or the cast throws.
	/// Subscribing the same handler twice makes it run twice per event.
	/// </summary>
	internal static void AddListViewSelectedIndexChanged(object listView, object handler)
	{
		((ListView)listView).SelectedIndexChanged += (EventHandler)handler;
	}

	internal static void SetRadioButtonChecked(object radioButton, bool value)
	{
		((RadioButton)radioButton).Checked = value;
	}

	internal static void SetRadioButtonTabStop(object radioButton, bool value)
	{
		((RadioButton)radioButton).TabStop = value;
	}

	internal static void AddRadioButtonCheckedChanged(object radioButton, object handler)
	{
		((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
	}

	internal static void AddCheckBoxCheckStateChanged(object checkBox, object handler)
	{
		((CheckBox)checkBox).CheckStateChanged += (EventHandler)handler;
	}

	internal static void AddTextChanged(object control, object handler)
	{
		((Control)control).TextChanged += (EventHandler)handler;
	}

	internal static void AddClick(object control, object handler)
	{
		((Control)control).Click += (EventHandler)handler;
	}

	internal static void SetComboBoxDropDownHeight(object comboBox, int height)
	{
		((ComboBox)comboBox).DropDownHeight = height;
	}

	internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
	{
		((ContainerControl)control).AutoScaleMode = mode;
	}

	internal static void SetName(object control, object name)
	{
		((Control)control).Name = (string)name;
	}

	/// <summary>
	/// ResumeLayout(true) lowers the suspend count and runs any pending layout at once. With false
	/// it only lowers the count, leaving layout to a later PerformLayout call.
	/// </summary>
	internal static void ResumeLayoutOf(object control, bool performLayout)
	{
		((Control)control).ResumeLayout(performLayout);
	}

	/// <summary>
	/// Forces a layout pass immediately, even if layout is suspended.
	/// </summary>
	internal static void PerformControlLayout(object control)
	{
		((Control)control).PerformLayout();
	}

	/// <summary>
	/// Has the same body as ResumeLayoutOf, so the two can be swapped without changing behavior.
	/// </summary>
	internal static void ResumeLayoutFinal(object control, bool performLayout)
	{
		((Control)control).ResumeLayout(performLayout);
	}

	internal static object CombineDelegates(object first, object second)
	{
		// If either operand is null, the other is returned, so combining null with h gives h.
		// Delegates of different types throw ArgumentException.
		return Delegate.Combine((Delegate)first, (Delegate)second);
	}

	internal static object RemoveDelegate(object source, object value)
	{
		// Removes the last occurrence of value's invocation list from source. If it is not found,
		// source comes back unchanged. Removing the only handler yields null.
		return Delegate.Remove((Delegate)source, (Delegate)value);
	}

	internal static bool IsTextBoxReadOnly(object textBox)
	{
		return ((TextBoxBase)textBox).ReadOnly;
	}

	internal static object GetOSVersion()
	{
		return Environment.OSVersion;
	}

	/// <summary>
	/// The operand must be an OperatingSystem, such as the object GetOSVersion returns.
	/// </summary>
	internal static PlatformID GetPlatform(object operatingSystem)
	{
		return ((OperatingSystem)operatingSystem).Platform;
	}

	internal static object ConcatTwo(object first, object second)
	{
		// Concat treats a null argument as empty, so ConcatTwo("ab", null) gives "ab".
		return string.Concat((string)first, (string)second);
	}

	internal static object ReadEllipses(object path)
	{
		// Reading and parsing belong entirely to DatumReader; any exception it throws reaches the
		// caller.
		return DatumReader.ReadEllipses((string)path);
	}

	internal static object GetExceptionMessage(object exception)
	{
		return ((Exception)exception).Message;
	}

	internal static DialogResult ShowMessage(object text)
	{
		return MessageBox.Show((string)text);
	}

	internal static object GetDirectoryFiles(object directory, object pattern)
	{
		// Returns a FileInfo array of the entries matching the pattern. A directory that does not
		// exist throws DirectoryNotFoundException.
		return ((DirectoryInfo)directory).GetFiles((string)pattern);
	}

	internal static void ClearComboBoxItems(object items)
	{
		((ComboBox.ObjectCollection)items).Clear();
	}

	internal static object GetFileSystemName(object info)
	{
		return ((FileSystemInfo)info).Name;
	}

	internal static int GetStringLength(object text)
	{
		return ((string)text).Length;
	}

	internal static object GetSubstring(object text, int startIndex, int length)
	{
		// Throws ArgumentOutOfRangeException when startIndex plus length exceeds the string
		// length. For example, "abcdef" with 2 and 3 gives "cde".
		return ((string)text).Substring(startIndex, length);
	}

	internal static int AddComboBoxItem(object items, object item)
	{
		// Returns the zero-based position of the added item. A sorted ComboBox may place it
		// somewhere other than the end.
		return ((ComboBox.ObjectCollection)items).Add(item);
	}

	internal static object GetEllipserName(object ellipser)
	{
		return ((QUADATIAEllipser)ellipser).Name;
	}

	internal static int GetSouceEllips(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).SouceEllips;
	}

	/// <summary>
	/// An index of -1 clears the selection. Any other value outside the item range throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	internal static void SetSelectedIndex(object listControl, int index)
	{
		((ListControl)listControl).SelectedIndex = index;
	}

	internal static int GetLocalEllips(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).LocalEllips;
	}

	internal static object ConcatFour(object first, object second, object third, object fourth)
	{
		return string.Concat((string)first, (string)second, (string)third, (string)fourth);
	}

	internal static void SetVisible(object control, bool value)
	{
		((Control)control).Visible = value;
	}

	internal static void SetText(object control, object text)
	{
		((Control)control).Text = (string)text;
	}

	internal static int GetSelectedIndex(object listControl)
	{
		return ((ListControl)listControl).SelectedIndex;
	}

	internal static int GetProjModel(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).ProjModel;
	}

	internal static int GetConvertModel(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).ConvertModel;
	}

	internal static int GetPaneModel(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).PaneModel;
	}

	/// <summary>
	/// The enumerator starts before the first item. Call MoveNext and read Current only after it
	/// has returned true.
	/// </summary>
	internal static object GetComboBoxItemsEnumerator(object items)
	{
		return ((ComboBox.ObjectCollection)items).GetEnumerator();
	}

	internal static object GetEnumeratorCurrent(object enumerator)
	{
		return ((IEnumerator)enumerator).Current;
	}

	internal static object GetXYGridFile(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).XYGridFile;
	}

	internal static int CompareStrings(object first, object second)
	{
		// Performs a culture-sensitive comparison that returns negative, zero or positive. Any
		// string compares greater than a null second operand, while a null first operand throws.
		return ((string)first).CompareTo((string)second);
	}

	/// <summary>
	/// Setting an item that is not in the list leaves SelectedIndex at -1 rather than throwing.
	/// </summary>
	internal static void SetSelectedItem(object comboBox, object item)
	{
		((ComboBox)comboBox).SelectedItem = item;
	}

	internal static bool MoveNext(object enumerator)
	{
		return ((IEnumerator)enumerator).MoveNext();
	}

	internal static int GetHeightModel(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).HeightModel;
	}

	internal static int GetHFixModel(object datumPar)
	{
		return ((QUADATIADatumPar)datumPar).HFixModel;
	}

	internal static void RefreshControl(object control)
	{
		((Control)control).Refresh();
	}

	internal static bool FileExists(object path)
	{
		// Returns false instead of throwing for a null or invalid path, and for a file that cannot
		// be accessed.
		return File.Exists((string)path);
	}

	internal static FileAttributes GetFileAttributes(object info)
	{
		return ((FileSystemInfo)info).Attributes;
	}

	internal static int DataTextOut(object datumPar, object writer, object reader, bool flag)
	{
		// Forwards the writer, the reader and the flag unchanged. The integer result is whatever
		// DataTextOut returns.
		return ((QUADATIADatumPar)datumPar).DataTextOut((StreamWriter)writer, (StreamReader)reader, flag);
	}

	internal static void CloseReader(object reader)
	{
		((TextReader)reader).Close();
	}

	internal static bool StringEquals(object first, object second)
	{
		// The == operator compares strings ordinally, and two null operands count as equal.
		return (string)first == (string)second;
	}

	internal static object GetControlText(object control)
	{
		return ((Control)control).Text;
	}

	internal static DialogResult ShowMessageWithCaption(object text, object caption)
	{
		return MessageBox.Show((string)text, (string)caption);
	}

	internal static DialogResult ShowMessageWithOptions(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		// The buttons and the default button decide which DialogResult values can come back.
		return MessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
	}

	internal static void CloseWriter(object writer)
	{
		((TextWriter)writer).Close();
	}

	internal static bool DirectoryExists(object path)
	{
		// Like FileExists, returns false for a null or invalid path rather than throwing.
		return Directory.Exists((string)path);
	}

	internal static bool StringNotEquals(object first, object second)
	{
		return (string)first != (string)second;
	}

	internal static void CopyFile(object source, object destination, bool overwrite)
	{
		// With overwrite false, an existing destination throws IOException. With true, it is
		// replaced.
		File.Copy((string)source, (string)destination, overwrite);
	}

	internal static void SetSouceEllips(object datumPar, int value)
	{
		((QUADATIADatumPar)datumPar).SouceEllips = value;
	}

	internal static double GetEllipserA(object ellipser)
	{
		return ((QUADATIAEllipser)ellipser).A;
	}

	internal static double GetEllipserF(object ellipser)
	{
		return ((QUADATIAEllipser)ellipser).F;
	}

	internal static void SetLocalEllips(object datumPar, int value)
	{
		((QUADATIADatumPar)datumPar).LocalEllips = value;
	}

	internal static object GetListViewItems(object listView)
	{
		return ((ListView)listView).Items;
	}

	internal static void ClearListViewItems(object items)
	{
		((ListView.ListViewItemCollection)items).Clear();
	}

	internal static object GetSubItems(object item)
	{
		return ((ListViewItem)item).SubItems;
	}

	internal static object AddSubItem(object subItems, object text)
	{
		// Appends a subitem built from the text and returns that new ListViewSubItem.
		return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
	}

	internal static object AddListViewItem(object items, object item)
	{
		// Returns the same item it was given. An item already owned by a ListView throws
		// ArgumentException.
		return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
	}

	internal static void SetProjModel(object datumPar, int value)
	{
		((QUADATIADatumPar)datumPar).ProjModel = value;
	}

	internal static void SaveSevenParaEditor(object editor)
	{
		((ctl7ParaEditor)editor).SaveFromUI();
	}

	internal static void SavePolyRegressionEditor(object editor)
	{
		((ctlParaPolyRegressionEditor)editor).SaveFromUI();
	}

	/// <summary>
	/// The flag is passed straight through to Show2UI.
	/// </summary>
	internal static void ShowSevenParaEditor(object editor, bool isten)
	{
		((ctl7ParaEditor)editor).Show2UI(isten);
	}

	internal static void ShowPolyRegressionEditor(object editor)
	{
		((ctlParaPolyRegressionEditor)editor).Show2UI();
	}

	internal static void SetConvertModel(object datumPar, int value)
	{
		((QUADATIADatumPar)datumPar).ConvertModel = value;
	}
}
