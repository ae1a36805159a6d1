/*
 * Builds a labelled editor for a double value from a UiControl definition, copying its validation
 * rule and disabled and read-only flags. Both factories place the label on top with the editor
 * below when LabelDockTop is set, and otherwise put the label on the left with the editor on the
 * right.
 */
using System.Windows.Controls;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Double control class<br/>
    /// Property - <see cref="DoubleDynamicProperty"/><br/>
    /// Data type - System.Double
    /// </summary>
    public class DoubleUpDownControl : LabeledControlBase
    {
        public override ControlType ControlType => ControlType.Double;

        /// <summary>
        /// The property is generated by the shared PropertyVault from the UiControl and group name
        /// alone.
        /// </summary>
        public static DoubleUpDownControl Create(UiControl uiControl, string groupName)
        {
            return new DoubleUpDownControl
            {
                ValidationRule = uiControl.Validate,
                Disabled = uiControl.Disabled,
                ReadOnly = uiControl.ReadOnly,
                Property = PropertyVault.Default.GenerateProperty(uiControl, groupName),
                LabelControl = LabelControl.Create(uiControl, groupName),
                LabelDock = uiControl.LabelDockTop ? Dock.Top : Dock.Left,
                ControlDock = uiControl.LabelDockTop ? Dock.Bottom : Dock.Right
            };
        }

        /// <summary>
        /// Here the caller supplies the parameter id and default value, which are passed to the
        /// vault instead of being taken from the definition.
        /// </summary>
        public static DoubleUpDownControl Create(int parameterId, UiControl uiControl, object defaultValue, string groupName)
        {
            return new DoubleUpDownControl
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
