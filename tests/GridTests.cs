// Tests for the rules the grid replacements hold: rows from objects, search as you type, typed property values.
using System;
using BelreTro.Controls;
using BelreTro.Objects;
using SolveIT2.SolveControls;
using SolveIT2.SolveControls.Solve_iGrid;
using TenTec.Windows.iGridLib;
using Xunit;

namespace BelreTro.Tests
{
    public class GridTests
    {
        private class Item : ISolve_iGridRow
        {
            public string Name;
            public double Total;

            public object GetValue(string key)
            {
                return key == "Name" ? (object)Name : Total;
            }
        }

        private static Solve_iGrid NewGrid(params Item[] items)
        {
            Solve_iGrid grid = new Solve_iGrid("licence");
            grid.RowMode = true;
            grid.ReadOnly = true;
            grid.Cols.AddRange(new[] { new iGColPattern { Key = "Name", Text = "Name" }, new iGColPattern { Key = "Total", Text = "Total" } });
            grid.CreateControl();
            grid.FillRows(items);
            return grid;
        }

        [Fact]
        public void FillRowsTagsEachRowWithItsItem()
        {
            Item a = new Item { Name = "Anna", Total = 2.5 }, b = new Item { Name = "Bob", Total = 4 };
            Solve_iGrid grid = NewGrid(a, b);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Same(b, grid.Rows[1].Tag);
            Assert.Equal("Bob", grid.Cells[1, "Name"].Value);
            Assert.Equal(4.0, grid.Rows[1].Cells["Total"].Value);
            b.Name = "Bobby";
            grid.UpdateRow(1, b);
            Assert.Equal("Bobby", grid.Cells[1, "Name"].Value);
        }

        [Fact]
        public void SortKeepsUnsortableRowLast()
        {
            Solve_iGrid grid = NewGrid(new Item { Name = "Zed", Total = 1 }, new Item { Name = "Amy", Total = 2 });
            grid.Rows.Add().Sortable = false;
            grid.SortObject.Add(0);
            grid.Sort();
            Assert.Equal("Amy", grid.Cells[0, "Name"].Value);
            Assert.Equal("Zed", grid.Cells[1, "Name"].Value);
            Assert.Null(grid.Rows[2].Tag);
        }

        [Fact]
        public void SearchAsTypeSelectsFirstRowBeginningWithText()
        {
            Item john = new Item { Name = "John" };
            Solve_iGrid grid = NewGrid(new Item { Name = "Bojo" }, new Item { Name = "Anne" }, john, new Item { Name = "Joanne" });
            grid.SearchAsType.SearchText = "jo";
            Assert.Same(john, grid.SelectedRows[0].Tag);
        }

        [Fact]
        public void PropertyValuesKeepTheirTypes()
        {
            SolvePropertyGrid grid = new SolvePropertyGrid("licence");
            grid.Cols.AddRange(new[] { new iGColPattern { Key = "Name" }, new iGColPattern { Key = "Value" }, new iGColPattern { Key = "Category" } });
            grid.SetCategory("General");
            grid.AddProperty("Print", true, typeof(bool));
            grid.AddProperty("Ratio", 0.5);
            grid.SetCategory("Database");
            grid.AddProperty("Path", "a.fdb", PropertyType.File);
            grid.AddProperty("Port", 3050);
            grid.GroupObject.Add("Category");
            grid.Group();
            grid.SetProperty("Port", "4050");
            grid.SetProperty(grid.Rows["Path"].Index, "b.fdb");
            Assert.Equal(4050, (int)grid.GetProperty("Port"));
            Assert.Equal(0.5, (double)grid.GetProperty("Ratio"));
            Assert.True((bool)grid.GetProperty("Print"));
            Assert.Equal("b.fdb", grid.GetProperty("Path"));
            // a heading row above each category
            Assert.Equal(6, grid.Rows.Count);
        }

        [Fact]
        public void BusinessHoursRoundTrip()
        {
            BusinessHoursControl control = new BusinessHoursControl();
            BusinessHours monday = control.GetDayHours(DayOfWeek.Monday);
            Assert.Equal(new TimeSpan(9, 0, 0), monday.Start.TimeOfDay);
            Assert.Equal(new TimeSpan(17, 0, 0), monday.Finish.TimeOfDay);
            Assert.True(monday.Open);
            BusinessHours sunday = new BusinessHours { Start = DateTime.Today.AddHours(10), Finish = DateTime.Today.AddHours(14), Open = false };
            control.SetDayHours(DayOfWeek.Sunday, sunday);
            Assert.Same(sunday, control.GetDayHours(DayOfWeek.Sunday));
            Assert.Equal(14, sunday.Finish.Hour);
            Assert.False(sunday.Open);
        }
    }
}
