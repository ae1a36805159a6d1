/*
 * Runs a console walk-through that builds a decimal field, an output list, two dynamic tables and
 * two linked scenario rows from entries filled in code, then prints their ids, values and choices.
 * Any MessageNotificationEventArgs sent through Messenger.Instance is printed by the receiver
 * registered first, so that registration comes before any control is built. Both scenario rows
 * share one list that their source-change callback reads, which is how a source taken by one row
 * reaches the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using Configuration.Generator.Shared.XmlModels.UiControls;
using UI.Core.Communication.Events.Notification;
using UI.Core.EventMessenger;
using UI.Core.Factory.Controls;

namespace Example
{
    /// <summary>
    /// Builds one control of each kind from configuration filled in code and prints what came out.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Integer entry whose StartId equals its ParameterId, with Offset 4 and default "0"; its
        /// "int32" type makes PropertyVault build an Int32DynamicProperty.
        /// </summary>
        private static UiControl Entry(int id, ControlType type = ControlType.Integer) =>
            new UiControl { ControlType = type, ParameterId = id, ParameterType = "int32", DefaultValue = "0", StartId = id, Offset = 4 };

        /// <summary>
        /// Input with an upper limit of 1000 and one collection item per operand text, kept in the
        /// order given.
        /// </summary>
        private static IoInfo Input(int id, string label, params string[] operands) =>
            new IoInfo { ParameterId = id, Label = label, HighMax = 1000, CollectionItems = operands.Select(o => new CollectionItem { Text = o }).ToList() };

        /// <summary>
        /// Lists a combo box's choices as "Text=Value" pairs joined by commas, in collection order.
        /// </summary>
        private static string Choices(ComboBoxControl control) => string.Join(", ", control.Collection.Select(c => $"{c.Text}={c.Value}"));

        private static void Main()
        {
            // Register adds to any earlier receiver of the same message type instead of replacing
            // it.
            Messenger.Instance.Register<MessageNotificationEventArgs>(m => Console.WriteLine($"Failure: {m.Text}"));

            // No ControlType is set because DoubleUpDownControl.Create is called directly; with
            // LabelDockTop the label sits above the input.
            var voltage = new UiControl { ParameterId = 7, ParameterType = "double", DefaultValue = "1.5", Label = "Voltage", LabelDockTop = true };
            var field = DoubleUpDownControl.Create(voltage, "Power");
            Console.WriteLine($"Field: id {field.Property.Id}, value {field.Property.GetValue()}, label {field.LabelControl.Label}, docks {field.LabelDock}/{field.ControlDock}");

            // Zone 2 with three rows; each field entry has its own StartId, 50 to 53, and Offset
            // 4.
            var doutList = DoutListControl.Create(2, new DoutConfiguration
            {
                Offset = 100, ItemsCount = 3, ItemsLabel = "Output", Enable = Entry(50, ControlType.StateSwitch),
                DoutOnDuration = Entry(51), DoutOffDuration = Entry(52), ActiveTime = Entry(53)
            });
            foreach (var row in doutList.Items)
            {
                // Prints the four parameter ids of each row so that their spacing can be checked.
                Console.WriteLine($"Zone 2 {row.Enable.Label}: ids {row.Enable.Property.Id}, {row.DoutOnDuration.Property.Id}, {row.DoutOffDuration.Property.Id}, {row.ActiveTime.Property.Id}");
            }

            // Columns list their entries row by row: row 1 pairs Enabled 300 with Delay 310, and
            // row 2 pairs 301 with 311.
            var table = DynamicTableControl.Create(new TableControl
            {
                Columns =
                {
                    new TableControlColumn { Name = "Enabled", UiControls = { Entry(300, ControlType.StateSwitch), Entry(301, ControlType.StateSwitch) } },
                    new TableControlColumn { Name = "Delay", UiControls = { Entry(310), Entry(311) } }
                }
            }).DataTable;
            // Cells hold ControlBase objects; Rows[1] is the second row, whose Delay entry is
            // Entry(311).
            Console.WriteLine($"Table: columns {string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName))}, " +
                              $"{table.Rows.Count} rows, Delay of row 2 on id {((ControlBase)table.Rows[1]["Delay"]).Property.Id}");
            // A column with no entries; the table it returns is not kept.
            DynamicTableControl.Create(new TableControl { Columns = { new TableControlColumn { Name = "Empty" } } });

            // Two rows of a scenario list: a source taken by one row is kept out of the other.
            var rows = new List<CustomIoScenarioControl>();
            // Row i gets parameter 400 + 10 * i, so 400 and 410, with default source "3" and "4";
            // both rows reuse entries 401 to 404.
            for (var i = 0; i < 2; i++)
            {
                var scenario = new CustomIoScenario
                {
                    ParameterId = 400 + (10 * i), DefaultValue = $"{3 + i}", Offset = 2, Divider = 4,
                    Operand = Entry(401), LowLevel = Entry(402), HighLevel = Entry(403), ActivationDelay = Entry(404)
                };
                // A new input list is built for each row, since the scenario tests expect a row's
                // creation to change its inputs' ParameterIds.
                var inputs = new List<IoInfo> { Input(10, "Input 1", "On exit"), Input(14, "Input 2", "Below", "Above"), Input(18, "Input 3", "Below") };
                // The callback passes a source change on to every row whose source property id
                // differs from the id reported. A row is added only after Create returns, so row
                // 1's initial report finds an empty list.
                rows.Add((CustomIoScenarioControl)CustomIoScenarioControl.Create(scenario, inputs,
                    (id, value, oldValue) => rows.Where(r => r.SourceControl.Property.Id != id).ToList().ForEach(r => r.UpdateSource(value, oldValue))));
            }

            // The second row's source reached the first through the callback; the first's was taken before the second existed.
            rows[1].UpdateSource(3, 0);
            Console.WriteLine($"Row 2 sources: {Choices(rows[1].SourceControl)}");
            // Row 1's source is committed directly; any change it reports reaches row 2 through
            // the callback given at creation.
            rows[0].SourceControl.CommitValue(5);
            Console.WriteLine($"Row 1 takes source 5: operands {Choices(rows[0].OperandControl)}; row 2 sources: {Choices(rows[1].SourceControl)}");
        }
    }
}
