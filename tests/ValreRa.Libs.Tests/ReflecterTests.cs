/*
 * Round-trips entity lists through Reflecter's DataTable conversions, then maps a data reader onto
 * an entity. The reader case expects ReaderToEntity to match snake_case columns to property names
 * and convert types.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValreRa.Libs.Libs.DB;
using Xunit;

namespace ValreRa.Libs.Tests
{
    public class ReflecterTests
    {
        public class Tool
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public class ToolRow
        {
            public int? Id { get; set; }
            public string ToolName { get; set; }
        }

        [Fact]
        public void TableRowAndReaderToEntities()
        {
            DataTable table = Reflecter.ListToDataTable(new List<Tool> { new Tool { Id = 1, Name = "A" }, new Tool { Id = 2, Name = "B" } });
            IList<Tool> tools = Reflecter.DataTableToList<Tool>(table);
            Assert.Equal(new[] { "A", "B" }, new[] { tools[0].Name, tools[1].Name });
            Assert.Equal(2, Reflecter.DataRowToEntity<Tool>(table.Rows[1]).Id);
            // The second ToolRow leaves Id unset, so its cell must come back as null, giving {3,
            // null}.
            DataTable optional = Reflecter.ListToDataTable(new List<ToolRow> { new ToolRow { Id = 3 }, new ToolRow() });
            Assert.Equal(new int?[] { 3, null }, Reflecter.DataTableToList<ToolRow>(optional).Select(r => r.Id));

            DataTable rows = new DataTable();
            // These column names and the long type differ from ToolRow's names and int?, so the
            // assertions below check both name matching and conversion of 5L.
            rows.Columns.Add("id", typeof(long));
            rows.Columns.Add("tool_name", typeof(string));
            rows.Rows.Add(5L, "wrench");
            ToolRow row = Reflecter.ReaderToEntity<ToolRow>(rows.CreateDataReader());
            Assert.Equal(5, row.Id);
            Assert.Equal("wrench", row.ToolName);
        }
    }
}
