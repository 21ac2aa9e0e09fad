using System.Windows.Forms;

namespace PltSim
{
	/// <summary>
	/// The project's grid control: the forms use nothing beyond DataGridView.
	/// </summary>
	public class DataGridViewEx : DataGridView
	{
	}
}
