using System.ComponentModel;

namespace DragDropXamGrids
{
    /// <summary>
    /// Start data for the left grid.
    /// </summary>
    public static class EmployeeData
    {
        /// <summary>
        /// Returns a new list of employees in a fixed order. It is a BindingList so that the
        /// drag and drop code can insert into and remove from it.
        /// </summary>
        public static BindingList<Employee> GenerateEmployeeData()
        {
            BindingList<Employee> list = new BindingList<Employee>();
            list.Add(new Employee { Id = 1, Name = "Anna Berg", Department = "Sales" });
            list.Add(new Employee { Id = 2, Name = "Ben Carter", Department = "Sales" });
            list.Add(new Employee { Id = 3, Name = "Clara Diaz", Department = "Finance" });
            list.Add(new Employee { Id = 4, Name = "David Evans", Department = "Finance" });
            list.Add(new Employee { Id = 5, Name = "Eva Fischer", Department = "Support" });
            list.Add(new Employee { Id = 6, Name = "Frank Green", Department = "Support" });
            list.Add(new Employee { Id = 7, Name = "Grace Hill", Department = "Marketing" });
            list.Add(new Employee { Id = 8, Name = "Henry Irving", Department = "Marketing" });
            return list;
        }
    }
}
