/*
 * Tests a scenario row built from one scenario entry and two inputs: a digital one with limit 1
 * and an analog one with limit 30000. Every change a row reports is recorded in _calls, so the
 * tests can check which source changes reach the callback. They cover how the source sets the
 * level limits and operand choices, how the two levels bound each other, and how a row gives up a
 * source taken elsewhere.
 */
using System.Collections.Generic;
using System.Linq;
using Configuration.Generator.Shared.XmlModels;
using Configuration.Generator.Shared.XmlModels.UiControls;
using UI.Core.Factory.DynamicProperties;
using Xunit;
using static UI.Core.Factory.Controls.Tests.Entries;

namespace UI.Core.Factory.Controls.Tests
{
    public class CustomIoScenarioControlTests
    {
        /// <summary>
        /// Each reported change, as the row's id, the new source value and the previous one.
        /// </summary>
        private readonly List<(int Id, int Value, int OldValue)> _calls = new List<(int, int, int)>();
        private readonly List<IoInfo> _inputs = new List<IoInfo>
        {
            Input(10, "Digital input 1", 1, "Monitoring", "On exit", "On entrance", "On both"),
            Input(14, "Analog input 1", 30000, "Monitoring", "Below", "Above")
        };

        private static IoInfo Input(int id, string label, double highMax, params string[] choices)
        {
            return new IoInfo
            {
                ParameterId = id, Label = label, LowMin = 0, HighMax = highMax,
                CollectionItems = choices.Select(c => new CollectionItem { Text = c }).ToList()
            };
        }

        private CustomIoScenarioControl CreateRow()
        {
            var scenario = new CustomIoScenario
            {
                ParameterId = 400, DefaultValue = "3", Offset = 2, Divider = 4, GroupName = "Scenario 1",
                Operand = Entry(401), LowLevel = Entry(402), HighLevel = Entry(403), ActivationDelay = Entry(404),
                Ignore = Entry(405)
            };
            // xUnit makes a new class instance for each test, so every row gets fresh inputs and
            // an empty _calls.
            return (CustomIoScenarioControl)CustomIoScenarioControl.Create(scenario, _inputs, (id, value, oldValue) => _calls.Add((id, value, oldValue)));
        }

        private static string Choices(ComboBoxControl control)
        {
            return string.Join(", ", control.Collection.Select(c => $"{c.Text}={c.Value}"));
        }

        private static Int32DynamicProperty Low(CustomIoScenarioControl row) => (Int32DynamicProperty)row.LowLevelControl.Property;

        private static Int32DynamicProperty High(CustomIoScenarioControl row) => (Int32DynamicProperty)row.HighLevelControl.Property;

        [Fact]
        public void Create_InitialSourceSetsLimitsAndOperands()
        {
            var row = CreateRow();

            // Creating the row is expected to rewrite the inputs' ParameterIds from 10 and 14 to 3
            // and 4, which then serve as the source values.
            Assert.Equal(new[] { 3, 4 }, _inputs.Select(i => i.ParameterId));
            Assert.Equal("Digital input 1=3, Analog input 1=4", Choices(row.SourceControl));
            // Default source 3 is the digital input, so the levels span 0 to its HighMax of 1, and
            // its operands leave out the first choice, "Monitoring".
            Assert.Equal((0, 1), (Low(row).MinValue, High(row).MaxValue));
            Assert.Equal("On exit=0, On entrance=1, On both=2", Choices(row.OperandControl));
            Assert.Equal(0, row.OperandControl.Property.GetValue());
            // Creation reports the initial source once, with 0 as the previous value.
            Assert.Equal((400, 3, 0), Assert.Single(_calls));
            Assert.Equal(405, row.Ignore.Property.Id);
            Assert.Null(row.Logic);
        }

        [Fact]
        public void SourceAndLevels_SetTheLimitsOfTheOthers()
        {
            var row = CreateRow();

            row.SourceControl.CommitValue(4);
            Assert.Equal(30000, High(row).MaxValue);
            Assert.Equal("Below=0, Above=1", Choices(row.OperandControl));
            Assert.Equal((400, 4, 3), _calls.Last());

            // 7 matches no input, so nothing is reported and the operands stay as they were.
            row.SourceControl.CommitValue(7);
            Assert.Equal(2, _calls.Count);
            Assert.Equal("Below=0, Above=1", Choices(row.OperandControl));

            // The high level caps the low one, and the low level sets the floor of the high one.
            row.HighLevelControl.CommitValue(500);
            Assert.Equal(500, Low(row).MaxValue);
            row.LowLevelControl.CommitValue(100);
            Assert.Equal(100, High(row).MinValue);
        }

        [Fact]
        public void UpdateSource_KeepsSourceTakenElsewhereOutOfTheRow()
        {
            var row = CreateRow();

            // Source 4 is taken elsewhere and 3 is freed, so the row keeps only the digital input
            // and its value stays 3.
            row.UpdateSource(4, 3);
            Assert.Equal("Digital input 1=3", Choices(row.SourceControl));
            Assert.Equal(3, row.SourceControl.Property.GetValue());

            // The row's own source 3 is taken, so it moves to the only remaining input, 4, and
            // takes on that input's limit and operands.
            row.UpdateSource(3, 4);
            Assert.Equal("Analog input 1=4", Choices(row.SourceControl));
            Assert.Equal(4, row.SourceControl.Property.GetValue());
            Assert.Equal(30000, High(row).MaxValue);
            Assert.Equal("Below=0, Above=1", Choices(row.OperandControl));
        }
    }
}
