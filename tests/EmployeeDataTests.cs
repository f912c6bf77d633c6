/*
 * Checks that the left grid's start data is a BindingList holding more than one employee, with no
 * repeated Id or Name.
 */
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace DragDropXamGrids.Tests
{
    public class EmployeeDataTests
    {
        [Fact]
        public void LeftGridStartsWithSeveralDistinctEmployeesInABindingList()
        {
            object data = EmployeeData.GenerateEmployeeData();

            // Assert.IsType passes only for exactly BindingList<Employee>, not a subclass.
            BindingList<Employee> list = Assert.IsType<BindingList<Employee>>(data);
            Assert.True(list.Count > 1);
            Assert.Equal(list.Count, list.Select(e => e.Id).Distinct().Count());
            Assert.Equal(list.Count, list.Select(e => e.Name).Distinct().Count());
        }
    }
}
