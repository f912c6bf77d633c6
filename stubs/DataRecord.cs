// Stand-in for the grid control library: the record behind one row.
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// The record of one row. Its indexes are read from the row's current position at each call.
    /// </summary>
    public class DataRecord
    {
        private readonly DataRecordPresenter presenter;

        internal DataRecord(DataRecordPresenter presenter)
        {
            this.presenter = presenter;
        }

        public object DataItem
        {
            get { return presenter.DataContext; }
        }

        /// <summary>
        /// The row's position in the grid, or -1 once the row has left it.
        /// </summary>
        public int Index
        {
            get
            {
                ItemsControl grid = ItemsControl.ItemsControlFromItemContainer(presenter);
                return grid == null ? -1 : grid.ItemContainerGenerator.IndexFromContainer(presenter);
            }
        }

        /// <summary>
        /// The position of the item in the DataSource list; the grid neither sorts nor filters, so
        /// it is the row's position.
        /// </summary>
        public int DataItemIndex
        {
            get { return Index; }
        }
    }
}
