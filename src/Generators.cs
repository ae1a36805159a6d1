using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Builds controls from single configuration entries.
    /// </summary>
    public static class Generators
    {
        /// <summary>
        /// The control that the entry's control type names, or null for a type that needs more
        /// than one entry; isTableItem is true for a table cell.
        /// </summary>
        public static ControlBase GenerateControlByType(UiControl uiControl, bool isTableItem)
        {
            switch (uiControl.ControlType)
            {
                case ControlType.Double:
                    return DoubleUpDownControl.Create(uiControl, uiControl.GroupName);
                case ControlType.Integer:
                    return IntegerUpDownControl.Create(uiControl, uiControl.GroupName);
                case ControlType.StateSwitch:
                    return StateSwitchControl.Create(uiControl, isTableItem);
                case ControlType.ComboBox:
                    return ComboBoxControl.Create(uiControl);
                case ControlType.Label:
                    return LabelControl.Create(uiControl, uiControl.GroupName);
                default:
                    return null;
            }
        }
    }
}
