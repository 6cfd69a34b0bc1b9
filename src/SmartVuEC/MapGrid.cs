using System.Windows.Forms;

namespace GridTest
{
    public class MapGrid : DataGridView
    {
    }
}
