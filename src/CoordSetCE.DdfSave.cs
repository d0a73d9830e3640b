/*
 * Writes the control's datum parameters to a ".ddf" file in GeoPath and, when ProjPath exists,
 * copies that file there, and it refreshes the shown ellipsoid fields when an ellipsoid combo
 * changes. All three save methods follow one flow: build the path from a name, write datumPar
 * through WriteDatumPar with a null reader, close the writer, then attempt the project copy.
 * SaveDatumWithoutCheck takes the name from datumNameTextBox, SaveDatum reuses the current
 * DatumName, and SaveDatumAs takes the name as an argument and asks before replacing an existing
 * file. The ellipsoid handlers pass the selected index to datumPar and read the matching
 * eccentricity and semi-major axis from tempPar's table.
 */
using System;
using System.Windows.Forms;
using System.IO;
using QUADATIA.CoordLib;

namespace QUADATIA.CoordSetCE
{
	public partial class CoordSetCE : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Saves under the name typed in datumNameTextBox without asking before replacing an
        /// existing file; it returns false after a message on an empty name or a failed write, and
        /// true otherwise, whatever happens to the project copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SaveDatumWithoutCheck()
        {
            StreamReader sr = null;

            try
            {
                // The text is trimmed here and again when stored, so " WGS " is saved as WGS.ddf
                // and becomes the name WGS.
                if (!IsDatumNameLegal(datumNameTextBox.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的基准名称！", "CoordSetCE");
                    return false;
                }

                string szNewDatumName = datumNameTextBox.Text.Trim();
                // The file is "<GeoPath>\<name>.ddf"; a name of "WGS" gives "<GeoPath>\WGS.ddf".
                string szNewDatumFile = GeoPath + "\\" + szNewDatumName + "." + "ddf";

                StreamWriter sw = null;
                try
                {
                    // The StreamWriter constructor creates the file or replaces an existing one,
                    // so a datum already saved under this name is overwritten.
                    sw = new StreamWriter(szNewDatumFile);
                    WriteDatumPar(datumPar, sw, sr, true);
                    sr = null;
                    sw.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("写入基准文件出错...", "CoordSetCE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // The writer is null when its constructor threw, so the null-conditional close
                    // only acts on a writer that was opened.
                    sw?.Close();
                    return false;
                }

                // DatumName changes only after the shared-folder write succeeds, so a failed write
                // leaves the old name in place.
                DatumName = datumNameTextBox.Text.Trim();

                // The project copy is best-effort: a failed copy is swallowed and the save still
                // counts as successful.
                if (Directory.Exists(ProjPath))
                {
                    try
                    {
                        FileInfo fi=new FileInfo(szNewDatumFile);
                        // The copy keeps the same file name and passes true, so a file of that
                        // name in the project folder is replaced without a prompt.
                        fi.CopyTo(ProjPath + "\\" + DatumName + "." + "ddf",true);
                    }
                    catch (Exception e)
                    {

                    }
                }
                
                // IsSaved is set only here among the save methods; SaveDatum and SaveDatumAs leave
                // it unchanged.
                IsSaved = true;
                return true;
            }
            catch
            {
                // Any exception not handled by the inner blocks ends in false with no message and
                // no log entry.
                return false;
            }
        }

		/// <summary>
		/// Writes to the file named by the current DatumName, with no name check and no overwrite
		/// prompt, and leaves DatumName and IsSaved unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SaveDatum()
		{
			StreamReader sr=null;
			string fn=GeoPath + "\\" + DatumName + "." + "ddf";
			try
			{
                StreamWriter sw = null;
                try
                {
                    sw = new StreamWriter(fn);
                    WriteDatumPar(datumPar, sw, sr, true);
                    sr = null;
                    sw.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show("写入基准文件出错...", "CoordSetCE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    sw?.Close();
                    return false;
                }

				if(Directory.Exists( ProjPath) )
				{
                    try
                    {
                        FileInfo fi = new FileInfo(fn);
                        fi.CopyTo(ProjPath + "\\" + DatumName + "." + "ddf",true);
                    }
                    catch(Exception e)
                    {
                         // A failed project copy is only logged; the method still returns true
                         // because the shared file was written.
                         PublicClass.Log2Txt("日志报告：\r\nCoordSetce控件中检测到" + e.Message);
                    }
				}
                return true;
			}
            catch (Exception e)
            {
                // Here an outer failure is logged, while the other two save methods return false
                // without logging.
                PublicClass.Log2Txt("日志报告：\r\nCoordSetce控件中检测到"+ e.Message);
				return false;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsDatumNameLegal(string strName)
        {
            // Only the empty string is rejected; callers trim before calling, so whitespace-only
            // names fail too.
            if (strName == "")
                return false;
            return true;
        }

		/// <summary>
		/// Unlike SaveDatumWithoutCheck, the name argument is used untrimmed, so surrounding spaces
		/// become part of the file name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SaveDatumAs(string szFullDatumName)
		{
			StreamReader sr=null;
			try
			{
                // Form values are pulled into the parameters first so the file matches what is on
                // screen.
                CommitEdits(this, EventArgs.Empty);
                
				if(!IsDatumNameLegal(szFullDatumName))
				{
					MessageBox.Show("请输入有效的基准名称！","CoordSetCE");
					return false;
				}

				string szNewDatumName=szFullDatumName;
				string szNewDatumFile=GeoPath + "\\" + szNewDatumName + "." + "ddf";

				// Only the GeoPath file is checked, so the project copy later replaces its target
				// without asking.
				if(File.Exists(szNewDatumFile) )
				{
					string strMsg=szFullDatumName + " 基准已存在,是否覆盖？";
					// Cancel is the default button, so pressing Enter keeps the existing file.
					if(MessageBox.Show(strMsg,"CoordSetCE", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
						return false;
				}

				StreamWriter sw = null;
				try
				{
					sw=new StreamWriter(szNewDatumFile);
					WriteDatumPar(datumPar,sw,sr,true);
					sr=null;
					sw.Close();
				}
				catch(Exception e)
				{
					MessageBox.Show("写入基准文件出错...", "CoordSetCE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					sw?.Close();
					return false;
				}

                DatumName = szFullDatumName;

				if(Directory.Exists(ProjPath) )
				{
                    try
                    {
                        FileInfo fi = new FileInfo(szNewDatumFile);
                        fi.CopyTo(ProjPath + "\\" + DatumName + "." + "ddf",true);
                    }
                    catch (Exception e)
                    {

                    }
                }
				return true;
			}
			catch
			{
				return false;
			}
		}

		#region Event Handelers:

		/// <summary>
		/// The combo index picks an entry in tempPar.pEllipser, so the combo items must stay in the
		/// same order as that table.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSrcEllipseChanged(object sender, EventArgs e)
		{
			//椭球元素更改 
			datumPar.SetSrcEllipse(srcEllipsoidComboBox.SelectedIndex);
			// Eccentricity and semi-major axis are displayed with default ToString formatting, so
			// they follow the current culture.
			srcEccentricityTextBox.Text=tempPar.pEllipser[srcEllipsoidComboBox.SelectedIndex].e.ToString();
			srcSemiMajorAxisTextBox.Text=tempPar.pEllipser[srcEllipsoidComboBox.SelectedIndex].a.ToString();
			// Any ellipsoid change marks the datum unsaved until SaveDatumWithoutCheck runs.
			IsSaved=false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDstEllipseChanged(object sender, EventArgs e)
		{
			// Mirrors the source handler for the destination ellipsoid and its two fields.
			datumPar.SetDstEllipse(dstEllipsoidComboBox.SelectedIndex);
			dstEccentricityTextBox.Text=tempPar.pEllipser[dstEllipsoidComboBox.SelectedIndex].e.ToString();
			dstSemiMajorAxisTextBox.Text=tempPar.pEllipser[dstEllipsoidComboBox.SelectedIndex].a.ToString();

			IsSaved=false;
		}
		#endregion
	}
}
