// Stand-in for the grid control library: a plain grid that shows one row per item.
using System.Collections;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>
    /// Shows one DataRecordPresenter per item of DataSource and follows the list as it changes.
    /// </summary>
    public class XamDataGrid : ItemsControl
    {
        public XamDataGrid()
        {
            // A background lets a drop on the empty area reach the grid.
            Background = Brushes.White;
        }

        public IEnumerable DataSource
        {
            get { return ItemsSource; }
            set { ItemsSource = value; }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DataRecordPresenter();
        }

        /// <summary>
        /// Fills the row with one cell per public property of its item.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            UniformGrid cells = new UniformGrid { Rows = 1 };
            foreach (PropertyInfo property in item.GetType().GetProperties())
            {
                cells.Children.Add(new TextBlock { Text = System.Convert.ToString(property.GetValue(item, null)) });
            }
            ((DataRecordPresenter)element).Child = cells;
        }
    }
}
