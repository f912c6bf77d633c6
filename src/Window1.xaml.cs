/*
 * Lets the user drag Employee rows with the right mouse button, either reordering them inside one
 * grid or moving them into the other grid. Pressing the button finds the row under the pointer,
 * stores it in moving, records sourceGrid and puts a see-through image of the row on DragSurface.
 * Moving the mouse keeps that image beside the pointer. Releasing the button chooses the same-grid
 * or cross-grid handler, which edit the BindingList<Employee> behind each grid. The two flags, the
 * row and the grid are shared by these handlers, and the release handler assumes a press came
 * first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows;

namespace DragDropXamGrids
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Set true only once the press handler has put the drag image on DragSurface, and cleared
        /// again in the release handler's finally block.
        /// </summary>
        private bool isDragging = false;
        private bool isFromSameGrid = false;

        /// <summary>
        /// Row presenter picked up on the right-button press; every drop handler reads the dragged
        /// Employee and its list index from it.
        /// </summary>
        DataRecordPresenter moving;
        /// <summary>
        /// Drag image, created anew on each press.
        /// </summary>
        Rectangle rect;
        /// <summary>
        /// Grid where the drag started; on release it is matched to the grid under the pointer by
        /// Name.
        /// </summary>
        XamDataGrid sourceGrid;

        public Window1()
        {
            InitializeComponent();

            //the second grid is empty
            xamDataGrid1.DataSource = EmployeeData.GenerateEmployeeData();
            // The second grid starts with an empty list, so the drop handlers' cast to
            // BindingList<Employee> finds a list there rather than null.
            xamDataGrid2.DataSource = new BindingList<Employee>();

            //hook up the MouseRightButtonDown to each grid
            foreach (var item in XamDataGridsLayout.Children)
            {
                // Only grid children of the layout panel get the drag handlers; any other child is
                // skipped.
                if (item is XamDataGrid)
                {
                    (item as XamDataGrid).MouseRightButtonDown += new MouseButtonEventHandler(xamDataGrid_MouseRightButtonDown);
                    (item as XamDataGrid).MouseRightButtonUp += new MouseButtonEventHandler(xamDataGrid_MouseRightButtonUp);
                    (item as XamDataGrid).MouseMove += new MouseEventHandler(xamDataGrid_MouseMove);
                }
            }
        }

        /// <summary>
        /// Reorders one list by inserting the dragged item at the target row and then removing its
        /// old entry; the side of the target it lands on depends on the direction of the move.
        /// </summary>
        private void DragDropSameGrid(XamDataGrid grid, DependencyObject source, DataRecordPresenter moved)
        {
            BindingList<Employee> list = grid.DataSource as BindingList<Employee>;

            //remove from the drag surface
            DragSurface.Children.Remove(rect);

            //if null let go
            if (source == null)
            {
                isDragging = false;
                return;
            }

            //check null
            if ((moved == null) || (moving == null))
            {
                isDragging = false;
                return;
            }

            // Dropping a row on itself changes no data and only refreshes the layout.
            if (moved != moving)
            {
                // Example: in A,B,C,D, dragging D (3) onto B (1) inserts at 1, giving A,D,B,C,D,
                // then removes index 4, leaving A,D,B,C.
                if (moving.DataRecord.Index > moved.DataRecord.Index)
                {
                    // Moving a row up: the insert lands above the dragged row and shifts it down
                    // by one, so its index is taken before the insert and RemoveAt uses the next one.
                    int movingIndex = moving.DataRecord.DataItemIndex;
                    list.Insert(moved.DataRecord.Index, moving.DataRecord.DataItem as Employee);
                    //remove from the bottom to keep from messing up the index location
                    list.RemoveAt(movingIndex + 1);
                }
                else
                {
                    //not the last one...
                    if (moving.DataRecord.Index != -1)
                    {
                        // Moving down, the item goes after the target, and its old index is
                        // unchanged because the insert is further down: dragging B (1) onto D (3)
                        // in A,B,C,D gives A,B,C,D,B, then A,C,D,B.
                        list.Insert(moved.DataRecord.Index + 1, moving.DataRecord.DataItem as Employee);
                        list.RemoveAt(moving.DataRecord.DataItemIndex);
                    }
                }
                grid.DataSource = list;
                xamDataGrid1.UpdateLayout();
            }

            UpdateLayout();
        }

        /// <summary>
        /// Moves the dragged item from grid1's list into grid2's list, adding it to the target
        /// before removing it from the source.
        /// </summary>
        private void DragDifferentGrids(XamDataGrid grid1, XamDataGrid grid2, DependencyObject source)
        {
            DragSurface.Children.Remove(rect);
            BindingList<Employee> grid1list = grid1.DataSource as BindingList<Employee>;
            BindingList<Employee> grid2list = grid2.DataSource as BindingList<Employee>;

            // Null when grid2's source is not a BindingList<Employee>; a new list holding only the
            // dragged item then becomes its source.
            if (grid2list == null)
            {
                grid2list = new BindingList<Employee>();
                grid2list.Add(moving.DataRecord.DataItem as Employee);
                grid1list.RemoveAt(moving.DataRecord.DataItemIndex);
                grid2.DataSource = grid2list;
                return;
            }
            else
            {
                // Walks up from the element under the pointer to the row presenter that contains
                // it, if there is one.
                DataRecordPresenter dropTarget = Utilities.GetAncestorFromType(source, typeof(DataRecordPresenter), true) as DataRecordPresenter;
                if ((source == null) || (moving == null))
                    return;

                //dropped where there are no records, goes at end.
                if (dropTarget == null)
                {
                    grid2list.Insert(grid2list.Count, moving.DataRecord.DataItem as Employee);
                    grid1list.RemoveAt(moving.DataRecord.DataItemIndex);
                }
                else
                {
                    // Inserting at the target's index puts the dragged item just above the target:
                    // dropping on Y in X,Y gives X,item,Y.
                    grid2list.Insert(dropTarget.DataRecord.DataItemIndex, moving.DataRecord.DataItem as Employee);
                    grid1list.RemoveAt(moving.DataRecord.DataItemIndex);
                }
            }
        }

        /// <summary>
        /// Clears any leftover drag image, then starts a drag only when the press lands inside a
        /// row.
        /// </summary>
        private void xamDataGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (DragSurface.Children.Contains(rect))
            {
                DragSurface.Children.Remove(rect);
            }

            DependencyObject source = e.OriginalSource as DependencyObject;
            if (source == null)
            {
                isDragging = false;
                return;
            }

            moving = Utilities.GetAncestorFromType(source, typeof(DataRecordPresenter), true) as DataRecordPresenter;

            if (moving == null)
            {
                isDragging = false;
                return;
            }
            
            rect = new Rectangle();
            if (!DragSurface.Children.Contains(rect) && (rect != null))
            {
                // Window-relative pointer position, offset 5 down and right.
                Canvas.SetTop(rect, (e.GetPosition(null).Y + 5));
                Canvas.SetLeft(rect, (e.GetPosition(null).X + 5));
                BuildDraggerFromRecord(moving);
                DragSurface.Children.Add(rect);
                isDragging = true;
                sourceGrid = sender as XamDataGrid;
            }

            UpdateLayout();
        }

        /// <summary>
        /// Any exception from the list edits is shown in a message box, and the finally block
        /// resets the drag state so the next press starts fresh.
        /// </summary>
        private void xamDataGrid_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject source = e.OriginalSource as DependencyObject;

            if (sourceGrid != null && (sender as XamDataGrid).Name == sourceGrid.Name)
                isFromSameGrid = true;

            //get the record being moved to
            DataRecordPresenter moved = Utilities.GetAncestorFromType(source, typeof(DataRecordPresenter), true) as DataRecordPresenter;

            try
            {
                if (isDragging)
                {
                    // A negative index marks a record with no list item behind it; the drop is
                    // dropped, but finally still resets the state.
                    if (moving.DataRecord.DataItemIndex < 0)
                        return;
                    if (isFromSameGrid)
                    {
                        DragDropSameGrid(sender as XamDataGrid, source, moved);
                        isFromSameGrid = false;
                    }
                    else
                    {
                        DragDifferentGrids(sourceGrid, sender as XamDataGrid, source);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                isDragging = false;
                isFromSameGrid = false;
                moving = null;
                moved = null;
            }
        }

        private void xamDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            UpdateLayout();

            // The image follows the pointer whenever one has been created.
            if (rect != null)
            {
                Canvas.SetTop(rect, (e.GetPosition(null).Y + 5));
                Canvas.SetLeft(rect, (e.GetPosition(null).X + 5));
            }
        }

        /// <summary>
        /// Must run after rect has been created; the VisualBrush paints the row's current rendering
        /// onto the rectangle, which is sized to the row.
        /// </summary>
        private void BuildDraggerFromRecord(DataRecordPresenter drp)
        {
            rect.Opacity = 0.6;
            System.Windows.Media.Effects.DropShadowEffect ef = new System.Windows.Media.Effects.DropShadowEffect();
            ef.Color = System.Windows.Media.Colors.Black;
            ef.BlurRadius = 15;
            ef.Opacity = 0.6;
            rect.Effect = ef;

            VisualBrush vb = new VisualBrush(drp);
            rect.Fill = vb;
            rect.Width = drp.ActualWidth;
            rect.Height = drp.ActualHeight;
        }
    }
}
