/*
 * Holds row objects whose public properties a Windows Forms form can bind to grid columns, plus
 * three event handlers in a partial part of frmMain. Each row class sets its public fields from
 * its constructor and exposes them through properties. Most rows show their ordinal as text ending
 * in a dot and have an editable Name. Properties typed as object accept whatever a grid cell hands
 * back and convert it; when a conversion inside a try throws, the old value stays. WorksheetItem
 * carries one region/series pair with 100 numeric cells, while the format items carry colors,
 * heights, offsets and wall flags for a region or chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.MelvoLor.GeoChart.EasyChart3DGeo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows an information message box with a single OK button and returns; no file is read
		/// and no form state changes.
		/// </summary>
		private void cmdTitlesLoad_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Loading file is not available in DEMO version.","DEMO Limited functionality",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Like the load handler, this only shows a message box; nothing is written.
		/// </summary>
		private void cmdTitlesSave_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Saving file is not available in DEMO version.","DEMO Limited functionality",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Runs on mouse release over the tab control whatever button was used. The equality test
		/// passes only when Shift, Control and Alt are all held at once, since it fails if any one
		/// of the three is missing.
		/// </summary>
		private void tabWizard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (Control.ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt))
			{
				// This is the handler's only action, and it runs once for each mouse-up that
				// passes the test.
				Lepoglava.PocistiPodatkeVlasnika();
			}
		}
	}
	/// <summary>
	/// One worksheet row: the region and series it belongs to, whether it is shown, and up to 100
	/// numbers reached through the fixed-name properties Val0 to Val99.
	/// </summary>
	public class WorksheetItem
	{
		/// <summary>
		/// Exposed through OrdinalNumber as text; no member of this class changes it after
		/// construction.
		/// </summary>
		public int ordinalNumber;
		public bool visible;
		/// <summary>
		/// The region and series indexes and names are read-only through their properties and can
		/// change only through these public fields.
		/// </summary>
		public int regionIDX;
		public string region;
		public int seriesIDX;
		public string series;
		/// <summary>
		/// Fixed length of 100 and zero-filled for each new instance. Every property from Val0 to
		/// Val99 therefore maps to an existing slot, and a cell never set reads as 0.
		/// </summary>
		public double[] val = new double[100];

		/// <summary>
		/// Copies the arguments into the fields; the values array stays at zeros until the Val
		/// setters fill it.
		/// </summary>
		public WorksheetItem(int no, bool visible, int rIDX, string rName, int sIDX, string sName)
		{
			this.ordinalNumber = no;
			this.visible = visible;
			this.regionIDX = rIDX;
			this.region = rName;
			this.seriesIDX = sIDX;
			this.series = sName;
		}
		/// <summary>
		/// Appends a dot to the number, so 3 becomes "3." for a numbering column.
		/// </summary>
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		/// <summary>
		/// Typed as object so a bound cell can pass null or DBNull for an empty check box; the
		/// getter returns the boxed bool.
		/// </summary>
		public object Visible
		{
			get
			{
				return visible;
			}
			set
			{
				// Empty input (null or DBNull) becomes false, a boxed true sets true, and a boxed
				// false sets false. Any other non-null value must be a boxed bool, because the
				// cast is outside any try and throws InvalidCastException otherwise.
				if (value == null || value == System.DBNull.Value) {visible = false;}
				else if ((bool)value) {visible = (bool)value;}
				else {visible = false;}
			}
		}
		public int RegionIDX
		{
			get
			{
				return regionIDX;
			}
		}
		public string RegionName
		{
			get
			{
				return region;
			}
		}
		public int SeriesIDX
		{
			get
			{
				return seriesIDX;
			}
		}
		public string SeriesName
		{
			get
			{
				return series;
			}
		}
		public object Val0
		{
			get
			{
				return (object)val[0];
			}
			set
			{
				try{val[0] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val1
		{
			get
			{
				return (object)val[1];
			}
			set
			{
				try{val[1] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val2
		{
			get
			{
				return (object)val[2];
			}
			set
			{
				try{val[2] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val3
		{
			get
			{
				return (object)val[3];
			}
			set
			{
				try{val[3] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val4
		{
			get
			{
				return (object)val[4];
			}
			set
			{
				try{val[4] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val5
		{
			get
			{
				return (object)val[5];
			}
			set
			{
				try{val[5] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val6
		{
			get
			{
				return (object)val[6];
			}
			set
			{
				try{val[6] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val7
		{
			get
			{
				return (object)val[7];
			}
			set
			{
				try{val[7] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val8
		{
			get
			{
				return (object)val[8];
			}
			set
			{
				try{val[8] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val9
		{
			get
			{
				return (object)val[9];
			}
			set
			{
				try{val[9] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val10
		{
			get
			{
				return (object)val[10];
			}
			set
			{
				try{val[10] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val11
		{
			get
			{
				return (object)val[11];
			}
			set
			{
				try{val[11] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val12
		{
			get
			{
				return (object)val[12];
			}
			set
			{
				try{val[12] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val13
		{
			get
			{
				return (object)val[13];
			}
			set
			{
				try{val[13] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val14
		{
			get
			{
				return (object)val[14];
			}
			set
			{
				try{val[14] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val15
		{
			get
			{
				return (object)val[15];
			}
			set
			{
				try{val[15] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val16
		{
			get
			{
				return (object)val[16];
			}
			set
			{
				try{val[16] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val17
		{
			get
			{
				return (object)val[17];
			}
			set
			{
				try{val[17] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val18
		{
			get
			{
				return (object)val[18];
			}
			set
			{
				try{val[18] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val19
		{
			get
			{
				return (object)val[19];
			}
			set
			{
				try{val[19] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val20
		{
			get
			{
				return (object)val[20];
			}
			set
			{
				try{val[20] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val21
		{
			get
			{
				return (object)val[21];
			}
			set
			{
				try{val[21] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val22
		{
			get
			{
				return (object)val[22];
			}
			set
			{
				try{val[22] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val23
		{
			get
			{
				return (object)val[23];
			}
			set
			{
				try{val[23] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val24
		{
			get
			{
				return (object)val[24];
			}
			set
			{
				try{val[24] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val25
		{
			get
			{
				return (object)val[25];
			}
			set
			{
				try{val[25] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val26
		{
			get
			{
				return (object)val[26];
			}
			set
			{
				try{val[26] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val27
		{
			get
			{
				return (object)val[27];
			}
			set
			{
				try{val[27] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val28
		{
			get
			{
				return (object)val[28];
			}
			set
			{
				try{val[28] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val29
		{
			get
			{
				return (object)val[29];
			}
			set
			{
				try{val[29] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val30
		{
			get
			{
				return (object)val[30];
			}
			set
			{
				try{val[30] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val31
		{
			get
			{
				return (object)val[31];
			}
			set
			{
				try{val[31] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val32
		{
			get
			{
				return (object)val[32];
			}
			set
			{
				try{val[32] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val33
		{
			get
			{
				return (object)val[33];
			}
			set
			{
				try{val[33] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val34
		{
			get
			{
				return (object)val[34];
			}
			set
			{
				try{val[34] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val35
		{
			get
			{
				return (object)val[35];
			}
			set
			{
				try{val[35] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val36
		{
			get
			{
				return (object)val[36];
			}
			set
			{
				try{val[36] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val37
		{
			get
			{
				return (object)val[37];
			}
			set
			{
				try{val[37] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val38
		{
			get
			{
				return (object)val[38];
			}
			set
			{
				try{val[38] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val39
		{
			get
			{
				return (object)val[39];
			}
			set
			{
				try{val[39] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val40
		{
			get
			{
				return (object)val[40];
			}
			set
			{
				try{val[40] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val41
		{
			get
			{
				return (object)val[41];
			}
			set
			{
				try{val[41] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val42
		{
			get
			{
				return (object)val[42];
			}
			set
			{
				try{val[42] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val43
		{
			get
			{
				return (object)val[43];
			}
			set
			{
				try{val[43] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val44
		{
			get
			{
				return (object)val[44];
			}
			set
			{
				try{val[44] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val45
		{
			get
			{
				return (object)val[45];
			}
			set
			{
				try{val[45] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val46
		{
			get
			{
				return (object)val[46];
			}
			set
			{
				try{val[46] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val47
		{
			get
			{
				return (object)val[47];
			}
			set
			{
				try{val[47] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val48
		{
			get
			{
				return (object)val[48];
			}
			set
			{
				try{val[48] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val49
		{
			get
			{
				return (object)val[49];
			}
			set
			{
				try{val[49] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		/// <summary>
		/// Same boxing getter and swallowed-conversion setter as Val0; the index in each property
		/// name matches the array slot it uses.
		/// </summary>
		public object Val50
		{
			get
			{
				return (object)val[50];
			}
			set
			{
				try{val[50] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val51
		{
			get
			{
				return (object)val[51];
			}
			set
			{
				try{val[51] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val52
		{
			get
			{
				return (object)val[52];
			}
			set
			{
				try{val[52] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val53
		{
			get
			{
				return (object)val[53];
			}
			set
			{
				try{val[53] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val54
		{
			get
			{
				return (object)val[54];
			}
			set
			{
				try{val[54] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val55
		{
			get
			{
				return (object)val[55];
			}
			set
			{
				try{val[55] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val56
		{
			get
			{
				return (object)val[56];
			}
			set
			{
				try{val[56] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val57
		{
			get
			{
				return (object)val[57];
			}
			set
			{
				try{val[57] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val58
		{
			get
			{
				return (object)val[58];
			}
			set
			{
				try{val[58] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val59
		{
			get
			{
				return (object)val[59];
			}
			set
			{
				try{val[59] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val60
		{
			get
			{
				return (object)val[60];
			}
			set
			{
				try{val[60] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val61
		{
			get
			{
				return (object)val[61];
			}
			set
			{
				try{val[61] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val62
		{
			get
			{
				return (object)val[62];
			}
			set
			{
				try{val[62] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val63
		{
			get
			{
				return (object)val[63];
			}
			set
			{
				try{val[63] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val64
		{
			get
			{
				return (object)val[64];
			}
			set
			{
				try{val[64] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val65
		{
			get
			{
				return (object)val[65];
			}
			set
			{
				try{val[65] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val66
		{
			get
			{
				return (object)val[66];
			}
			set
			{
				try{val[66] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val67
		{
			get
			{
				return (object)val[67];
			}
			set
			{
				try{val[67] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val68
		{
			get
			{
				return (object)val[68];
			}
			set
			{
				try{val[68] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val69
		{
			get
			{
				return (object)val[69];
			}
			set
			{
				try{val[69] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val70
		{
			get
			{
				return (object)val[70];
			}
			set
			{
				try{val[70] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val71
		{
			get
			{
				return (object)val[71];
			}
			set
			{
				try{val[71] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val72
		{
			get
			{
				return (object)val[72];
			}
			set
			{
				try{val[72] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val73
		{
			get
			{
				return (object)val[73];
			}
			set
			{
				try{val[73] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val74
		{
			get
			{
				return (object)val[74];
			}
			set
			{
				try{val[74] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val75
		{
			get
			{
				return (object)val[75];
			}
			set
			{
				try{val[75] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val76
		{
			get
			{
				return (object)val[76];
			}
			set
			{
				try{val[76] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val77
		{
			get
			{
				return (object)val[77];
			}
			set
			{
				try{val[77] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val78
		{
			get
			{
				return (object)val[78];
			}
			set
			{
				try{val[78] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val79
		{
			get
			{
				return (object)val[79];
			}
			set
			{
				try{val[79] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val80
		{
			get
			{
				return (object)val[80];
			}
			set
			{
				try{val[80] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val81
		{
			get
			{
				return (object)val[81];
			}
			set
			{
				try{val[81] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val82
		{
			get
			{
				return (object)val[82];
			}
			set
			{
				try{val[82] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val83
		{
			get
			{
				return (object)val[83];
			}
			set
			{
				try{val[83] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val84
		{
			get
			{
				return (object)val[84];
			}
			set
			{
				try{val[84] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val85
		{
			get
			{
				return (object)val[85];
			}
			set
			{
				try{val[85] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val86
		{
			get
			{
				return (object)val[86];
			}
			set
			{
				try{val[86] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val87
		{
			get
			{
				return (object)val[87];
			}
			set
			{
				try{val[87] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val88
		{
			get
			{
				return (object)val[88];
			}
			set
			{
				try{val[88] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val89
		{
			get
			{
				return (object)val[89];
			}
			set
			{
				try{val[89] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val90
		{
			get
			{
				return (object)val[90];
			}
			set
			{
				try{val[90] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val91
		{
			get
			{
				return (object)val[91];
			}
			set
			{
				try{val[91] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val92
		{
			get
			{
				return (object)val[92];
			}
			set
			{
				try{val[92] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val93
		{
			get
			{
				return (object)val[93];
			}
			set
			{
				try{val[93] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val94
		{
			get
			{
				return (object)val[94];
			}
			set
			{
				try{val[94] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val95
		{
			get
			{
				return (object)val[95];
			}
			set
			{
				try{val[95] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val96
		{
			get
			{
				return (object)val[96];
			}
			set
			{
				try{val[96] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val97
		{
			get
			{
				return (object)val[97];
			}
			set
			{
				try{val[97] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		public object Val98
		{
			get
			{
				return (object)val[98];
			}
			set
			{
				try{val[98] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
		/// <summary>
		/// Last of the indexed properties. It uses slot 99, the final element of the 100-long
		/// array, so a further ValN property would need the array to grow first.
		/// </summary>
		public object Val99
		{
			get
			{
				return (object)val[99];
			}
			set
			{
				try{val[99] = (double)System.Convert.ToDouble(value);}catch(Exception){}
			}
		}
	}

	/// <summary>
	/// A numbered, named row with an optional key. original_name holds the name given at
	/// construction, and the Name setter changes only name, so the two differ once the row is
	/// renamed.
	/// </summary>
	public class DataGridNumberedItem
	{
		/// <summary>
		/// Set once by the constructor and shown as text with a trailing dot.
		/// </summary>
		public int ordinalNumber;
		public string name;
		public string original_name;
		public string key;

		/// <summary>
		/// Leaves key null.
		/// </summary>
		public DataGridNumberedItem(int no, string name)
		{
			this.name = name;
			this.original_name = name;
			this.ordinalNumber = no;
		}
		/// <summary>
		/// Same as the two-argument constructor, but also stores the key.
		/// </summary>
		public DataGridNumberedItem(int no, string name, string key)
		{
			this.name = name;
			this.original_name = name;
			this.ordinalNumber = no;
			this.key = key;
		}
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		/// <summary>
		/// Writes only name and leaves original_name alone. For example, building the row with
		/// "North" and then setting "N" keeps original_name at "North".
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
	}
	/// <summary>
	/// Same state and constructors as DataGridNumberedItem, but original_name is also exposed as
	/// the editable NameOriginal property, so a bound grid can show or change both names.
	/// </summary>
	public class DataGridNumberedItemEXT
	{
		public int ordinalNumber;
		public string name;
		public string original_name;
		public string key;

		public DataGridNumberedItemEXT(int no, string name)
		{
			this.name = name;
			this.original_name = name;
			this.ordinalNumber = no;
		}
		public DataGridNumberedItemEXT(int no, string name, string key)
		{
			this.name = name;
			this.original_name = name;
			this.ordinalNumber = no;
			this.key = key;
		}
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// Setting this replaces the stored original, after which the object no longer keeps the
		/// name given at construction.
		/// </summary>
		public string NameOriginal
		{
			get
			{
				return original_name;
			}
			set
			{
				original_name = value;
			}
		}
	}
	/// <summary>
	/// Display settings for one region: top and side colors plus two integers. Its setters tolerate
	/// whatever a grid cell supplies.
	/// </summary>
	public class RegionsFormatItem
	{
		public int ordinalNumber;
		public string name;
		public string key;
		/// <summary>
		/// The colors are readable only from these fields, because the object-typed color
		/// properties below write them but return an empty string.
		/// </summary>
		public System.Drawing.Color topColor;
		public System.Drawing.Color sideColor;
		/// <summary>
		/// Height and base altitude are plain ints here; their object-typed properties box them on
		/// read and convert on write.
		/// </summary>
		public int height;
		public int baseAltitude;

		public RegionsFormatItem(int no, string name, string key, System.Drawing.Color topColor, System.Drawing.Color sideColor, int height, int baseAltitude)
		{
			this.name = name;
			this.ordinalNumber = no;
			this.key = key;
			this.topColor = topColor;
			this.sideColor = sideColor;
			this.height = height;
			this.baseAltitude = baseAltitude;
		}
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// The getter returns an empty string rather than the color, so a bound text column shows
		/// nothing and code needing the color reads topColor. The setter unboxes a Color; any other
		/// value throws InvalidCastException, which is caught and leaves the previous color.
		/// </summary>
		public object TopColor
		{
			get
			{
				return "";
			}
			set
			{
				try{topColor = (System.Drawing.Color)value;}catch(Exception){}
			}
		}
		/// <summary>
		/// Same rule as TopColor, applied to sideColor.
		/// </summary>
		public object SideColor
		{
			get
			{
				return "";
			}
			set
			{
				try{sideColor = (System.Drawing.Color)value;}catch(Exception){}
			}
		}
		/// <summary>
		/// Convert.ToInt32 rounds a double to the nearest integer, sending halves to the even one,
		/// so 2.5 stores 2 and 3.5 stores 4. A string such as "2.5" throws FormatException, and a
		/// value beyond the int range throws OverflowException. Both are swallowed, so height keeps
		/// its value.
		/// </summary>
		public object Height
		{
			get
			{
				return height;
			}
			set
			{
				try{height = System.Convert.ToInt32(value);}catch(Exception){}
			}
		}
		/// <summary>
		/// Same conversion and fallback as Height, applied to baseAltitude.
		/// </summary>
		public object BaseAltitude
		{
			get
			{
				return baseAltitude;
			}
			set
			{
				try{baseAltitude = System.Convert.ToInt32(value);}catch(Exception){}
			}
		}
	}

	/// <summary>
	/// Layout for one chart: a visibility flag, a two-part integer offset and four wall flags, each
	/// flag bindable as its own bool column.
	/// </summary>
	public class ChartsFormatItem
	{
		public int ordinalNumber;
		public string name;
		public string key;
		/// <summary>
		/// Read and written directly through Visible, with no conversion step.
		/// </summary>
		public bool chartVisible;
		/// <summary>
		/// The two offsets are readable together only through the Offset text; this class has no
		/// setter for them.
		/// </summary>
		public int offsetForward;
		public int offsetRight;
		public bool leftWallVisible;
		public bool backWallVisible;
		public bool rightWallVisible;
		public bool floorWallVisible;

		/// <summary>
		/// The parameters take forward before right, but the Offset text prints right first.
		/// </summary>
		public ChartsFormatItem(int no, string name, string key, bool chartVisible,
			int offsetForward, int offsetRight, bool leftWallVisible, bool backWallVisible,
			bool rightWallVisible, bool floorWallVisible)
		{
			this.name = name;
			this.ordinalNumber = no;
			this.key = key;
			this.chartVisible = chartVisible;
			this.offsetForward = offsetForward;
			this.offsetRight = offsetRight;
			this.leftWallVisible = leftWallVisible;
			this.backWallVisible = backWallVisible;
			this.rightWallVisible = rightWallVisible;
			this.floorWallVisible = floorWallVisible;
		}
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// Unlike WorksheetItem.Visible, this is a plain bool, so only a bool can be assigned and
		/// there is no null or DBNull handling.
		/// </summary>
		public bool Visible
		{
			get
			{
				return chartVisible;
			}
			set
			{
				chartVisible = value;
			}
		}
		/// <summary>
		/// Read-only text with right first, then forward: offsetRight 10 and offsetForward -5 give
		/// "(10, -5)". Changing the offsets requires the public fields.
		/// </summary>
		public string Offset
		{
			get
			{
				return "(" + offsetRight.ToString() + ", " + offsetForward.ToString() + ")";
			}
		}
		/// <summary>
		/// The four wall properties each read and write only their own field; none of them affects
		/// chartVisible or the others.
		/// </summary>
		public bool LeftWallVisible
		{
			get
			{
				return leftWallVisible;
			}
			set
			{
				try{leftWallVisible = value;}catch(Exception){}
			}
		}
		public bool BackWallVisible
		{
			get
			{
				return backWallVisible;
			}
			set
			{
				try{backWallVisible = value;}catch(Exception){}
			}
		}
		public bool RightWallVisible
		{
			get
			{
				return rightWallVisible;
			}
			set
			{
				try{rightWallVisible = value;}catch(Exception){}
			}
		}
		public bool FloorWallVisible
		{
			get
			{
				return floorWallVisible;
			}
			set
			{
				try{floorWallVisible = value;}catch(Exception){}
			}
		}
	}
	/// <summary>
	/// The smallest row type: a number, an editable name and one color, with the same color
	/// handling as RegionsFormatItem.
	/// </summary>
	public class ColorsItem
	{
		public int ordinalNumber;
		public string name;
		public System.Drawing.Color topColor;

		public ColorsItem(int no, string name, System.Drawing.Color topColor)
		{
			this.name = name;
			this.ordinalNumber = no;
			this.topColor = topColor;
		}
		public string OrdinalNumber
		{
			get
			{
				return ordinalNumber.ToString() + ".";
			}
		}
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		/// Returns an empty string, so the color must be read from topColor. A value that is not a
		/// Color leaves topColor unchanged, because the cast exception is caught.
		/// </summary>
		public object TopColor
		{
			get
			{
				return "";
			}
			set
			{
				try{topColor = (System.Drawing.Color)value;}catch(Exception){}
			}
		}
	}
}
