// ReSharper disable All
namespace QUADATIA.CoordSetCE
{
    using CoordLib;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    public partial class CoordSetCE : UserControl
    {
        /// <summary>
        /// Static helpers for a WinForms coordinate-set control that take and return plain object
        /// values and cast them to concrete WinForms or System.IO types inside. Callers holding
        /// untyped references can use them to set a check box, read menu text, raise an event
        /// handler, drive a file dialog and trim a path to a bare file name. A second group of
        /// numbered getters each forwards to one parameterless method on lJbY3r8DjPpVsbY8Ya and
        /// passes its result back unchanged as object. Every helper is marked NoInlining, so each
        /// remains its own call rather than being folded into the caller by the JIT, and none keeps
        /// state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue01()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.hyDp3VCxX4();
        }
        
        /// <summary>
        /// Like each numbered getter, this adds no caching or checks: the value and any exception
        /// come straight from the forwarded call, and repeated calls run that call again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue02()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.dfk8HQm51G();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue03()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.ybAORTETDn();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue04()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.NqYOdu8IIs();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue05()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.Rj2OkivW8g();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue06()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.svyO0CsZ9v();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue07()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.PVtOQhcaj1();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue08()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.lqq8DPucRj();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue09()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.eej8Q6mww4();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue10()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.CMd8RlS8Q3();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue11()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.Afs8emIZA9();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue12()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.BDB8dQoRYg();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if checkBox is not a CheckBox. Setting Checked to a
        /// different value raises the box's CheckedChanged event, so its handlers run inside this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }
        
        /// <summary>
        /// Numbering continues from GetStaticValue12 after the check box setter; the numbers only
        /// order the getters and carry no meaning of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue13()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.YIMhso1WUD();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue14()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.MwUhMvrDUc();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue15()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.U7chbmKXMU();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue16()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.QBbhksGEJn();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue17()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.eePhR0hyfE();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue18()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.B6Whm38o6R();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue19()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.T3ihdMDh8L();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuItemText(object menuItem)
        {
            // Text is returned as object, so callers must cast it back to string to use it as
            // text.
            return ((MenuItem)menuItem).Text;
        }
        
        /// <summary>
        /// The handler runs synchronously on the calling thread. A null handler throws
        /// NullReferenceException, and args must be an EventArgs or a subclass or the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler)(sender, (EventArgs)args);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStaticValue20()
        {
            return Lie3KxprT7r4LLLR2B.lJbY3r8DjPpVsbY8Ya.hSPACwuTOe();
        }
        
        /// <summary>
        /// A filter must pair descriptions and patterns with '|', for example "Text|*.txt|All|*.*".
        /// An odd count of parts makes the FileDialog setter throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }
        
        /// <summary>
        /// Only the starting folder is stored here; the dialog uses it when ShowCommonDialog opens
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogInitialDirectory(object dialog, object directory)
        {
            ((FileDialog)dialog).InitialDirectory = (string)directory;
        }
        
        /// <summary>
        /// Blocks until the dialog closes and returns which button ended it, typically OK or
        /// Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }
        
        /// <summary>
        /// Reads whatever FileName holds at the time, so it reflects the user's choice only after
        /// ShowCommonDialog has returned OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNameWithoutExtension(object path)
        {
            // Only the last extension is dropped: "C:\maps\area.v2.txt" gives "area.v2", and a
            // path with no dot returns its file name unchanged.
            return Path.GetFileNameWithoutExtension((string)path);
        }
    }
}
