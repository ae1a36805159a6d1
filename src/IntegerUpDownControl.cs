using System.Windows.Controls;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Integer control class<br/>
    /// Property - <see cref="Int32DynamicProperty"/><br/>
    /// Data type - System.Int32
    /// </summary>
    public class IntegerUpDownControl : LabeledControlBase
    {
        public override ControlType ControlType => ControlType.Integer;

        public static IntegerUpDownControl Create(UiControl uiControl, string groupName)
        {
            return Create(uiControl.ParameterId, uiControl, uiControl.DefaultValue, groupName);
        }

        /// <summary>
        /// Builds a labelled integer field on an explicit parameter id and default value; with
        /// LabelDockTop the label sits above the input, otherwise to its left.
        /// </summary>
        public static IntegerUpDownControl Create(int parameterId, UiControl uiControl, object defaultValue, string groupName)
        {
            return new IntegerUpDownControl
            {
                ValidationRule = uiControl.Validate,
                Disabled = uiControl.Disabled,
                ReadOnly = uiControl.ReadOnly,
                Property = PropertyVault.Default.GenerateProperty(parameterId, uiControl, defaultValue, groupName),
                LabelControl = LabelControl.Create(uiControl, groupName),
                LabelDock = uiControl.LabelDockTop ? Dock.Top : Dock.Left,
                ControlDock = uiControl.LabelDockTop ? Dock.Bottom : Dock.Right
            };
        }
    }
}
