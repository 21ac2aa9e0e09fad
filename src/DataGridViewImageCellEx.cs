using System.Windows.Forms;

namespace PltSim
{
	/// <summary>
	/// Image cell whose new or empty row shows no image, in place of the "missing image" icon.
	/// </summary>
	public class DataGridViewImageCellEx : DataGridViewImageCell
	{
		public override object DefaultNewRowValue
		{
			get { return null; }
		}
	}
}
