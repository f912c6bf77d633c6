namespace DragDropXamGrids
{
    /// <summary>
    /// One employee; each public property is shown as a column of the grid.
    /// </summary>
    public class Employee
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Department { get; set; }
    }
}
