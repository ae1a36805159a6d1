/*
 * Checks that DynamicTableControl.Create turns a column-wise TableControl definition into a
 * DataTable whose cells each hold one control per entry. It also checks that a bad definition
 * yields a table named "EMPTY" plus exactly one notification through the shared Messenger. The bad
 * cases cover unequal or empty columns, duplicate column names and mixed control types within one
 * column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Communication.Events.Notification;
using UI.Core.EventMessenger;
using Xunit;
using static UI.Core.Factory.Controls.Tests.Entries;

namespace UI.Core.Factory.Controls.Tests
{
    public class DynamicTableControlTests
    {
        private static TableControlColumn Column(string name, params UiControl[] entries)
        {
            return new TableControlColumn { Name = name, UiControls = entries.ToList() };
        }

        private static TableControl Table(params TableControlColumn[] columns)
        {
            return new TableControl { PresetId = 3, Columns = columns.ToList() };
        }

        [Fact]
        public void Create_BuildsTableColumnByColumn()
        {
            // Each column holds two entries, so two rows are expected, and each entry's type
            // chooses the control placed in its cell.
            var table = Table(Column("Enabled", Entry(300, ControlType.StateSwitch), Entry(301, ControlType.StateSwitch)),
                              Column("Delay", Entry(310), Entry(311)),
                              Column("Nested", Entry(320, ControlType.DynamicTable), Entry(321, ControlType.DynamicTable)));

            var control = DynamicTableControl.Create(table);

            var dataTable = control.DataTable;
            Assert.Equal(new[] { "Enabled", "Delay", "Nested" }, dataTable.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, dataTable.Rows.Count);
            // Integer entries become IntegerUpDownControl cells, and row 1 of Delay holds that
            // column's second entry, id 311.
            Assert.Equal(311, Assert.IsType<IntegerUpDownControl>(dataTable.Rows[1]["Delay"]).Property.Id);
            Assert.IsType<StateSwitchControl>(dataTable.Rows[0]["Enabled"]);
            // DynamicTable entries put no control in their cells, so every Nested cell stays
            // DBNull.
            Assert.All(dataTable.Rows.Cast<System.Data.DataRow>(), r => Assert.Equal(DBNull.Value, r["Nested"]));
            Assert.Equal(3, control.PresetId);
        }

        [Fact]
        public void Create_RefusesBadDefinitionsWithOneFailureMessage()
        {
            var messages = new List<string>();
            // The handler stays registered for the whole loop, so messages is cleared before each
            // case.
            Messenger.Instance.Register<MessageNotificationEventArgs>(m => messages.Add(m.Text));
            var cases = new[]
            {
                (Table(Column("Speed", Entry(1), Entry(2)), Column("Limit", Entry(3))), "(must be equal and not empty). \nColumn Names: \nSpeed"),
                (Table(), "(must be equal and not empty)"),
                (Table(Column("Speed", Entry(1)), Column("Speed", Entry(2))), "must be unique"),
                (Table(Column("Speed", Entry(1), Entry(4)), Column("Mixed", Entry(2), Entry(3, ControlType.StateSwitch))), "(must be equal). \nColumn Name: \nMixed")
            };

            foreach (var (table, text) in cases)
            {
                messages.Clear();
                Assert.Equal("EMPTY", DynamicTableControl.Create(table).DataTable.TableName);
                // Assert.Single fails if a definition raises no notification or more than one.
                Assert.Contains(text, Assert.Single(messages));
            }
        }
    }
}
