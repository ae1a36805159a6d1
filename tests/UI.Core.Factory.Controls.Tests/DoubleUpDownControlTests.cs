/*
 * Checks that a decimal field built from an entry, or on an explicit id and default, gets a
 * DoubleDynamicProperty with those values, along with the entry's label, docks and state flags.
 */
using System.Windows.Controls;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.DynamicProperties;
using Xunit;

namespace UI.Core.Factory.Controls.Tests
{
    public class DoubleUpDownControlTests
    {
        [Fact]
        public void Create_BuildsLabelledDecimalFieldOnItsParameter()
        {
            var entry = new UiControl
            {
                ParameterId = 7, ParameterType = "double", DefaultValue = "1.5", Label = "Voltage",
                LabelDockTop = true, Validate = "Range", Disabled = true
            };

            var field = DoubleUpDownControl.Create(entry, "Power");
            // Explicit id 9 and default "2.25" replace the entry's 7 and "1.5", while the label
            // and flags still come from the entry.
            var explicitField = DoubleUpDownControl.Create(9, entry, "2.25", "Power");

            var property = Assert.IsType<DoubleDynamicProperty>(field.Property);
            Assert.Equal((7, 1.5), (property.Id, property.Value));
            Assert.Equal((9, 2.25), (explicitField.Property.Id, (double)explicitField.Property.GetValue()));
            foreach (var control in new[] { field, explicitField })
            {
                Assert.Equal("Voltage", control.LabelControl.Label);
                Assert.Equal((Dock.Top, Dock.Bottom), (control.LabelDock, control.ControlDock));
                Assert.Equal(("Range", true, false), (control.ValidationRule, control.Disabled, control.ReadOnly));
            }

            // A new field is built after the flag change, giving the label Left and the input
            // Right.
            entry.LabelDockTop = false;
            var leftField = DoubleUpDownControl.Create(entry, "Power");
            Assert.Equal((Dock.Left, Dock.Right), (leftField.LabelDock, leftField.ControlDock));
        }
    }
}
