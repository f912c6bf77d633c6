// Stand-in for the grid control library: the element of one row.
using System.Windows.Controls;
using System.Windows.Media;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// The row's element inside a XamDataGrid.
    /// </summary>
    public class DataRecordPresenter : Border
    {
        public DataRecordPresenter()
        {
            // A background lets a press between cells land in the row.
            Background = Brushes.White;
            DataRecord = new DataRecord(this);
        }

        public DataRecord DataRecord { get; }
    }
}
