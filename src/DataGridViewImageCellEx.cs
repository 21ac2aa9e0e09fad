using System.Drawing;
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

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			// Without an image there is nothing to draw but the background and border.
			if (formattedValue == null)
			{
				paintParts &= ~DataGridViewPaintParts.ContentForeground;
			}
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
				cellStyle, advancedBorderStyle, paintParts);
		}
	}
}
