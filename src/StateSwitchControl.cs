using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// On/off switch control class; its value is 0 or 1.
    /// </summary>
    public class StateSwitchControl : ControlBase
    {
        private string _label;

        public override ControlType ControlType => ControlType.StateSwitch;

        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        /// <summary>
        /// Switch on the entry's own parameter; isTableItem is true for a table cell.
        /// </summary>
        public static StateSwitchControl Create(UiControl uiControl, bool isTableItem)
        {
            return CreateGeoFencing(uiControl.ParameterId, uiControl, uiControl.DefaultValue, uiControl.GroupName);
        }

        /// <summary>
        /// Switch on an explicit parameter id and default value; it keeps the label that the entry
        /// has now.
        /// </summary>
        public static StateSwitchControl CreateGeoFencing(int parameterId, UiControl uiControl, object defaultValue, string groupName)
        {
            return new StateSwitchControl
            {
                ValidationRule = uiControl.Validate,
                Disabled = uiControl.Disabled,
                ReadOnly = uiControl.ReadOnly,
                Property = PropertyVault.Default.GenerateProperty(parameterId, uiControl, defaultValue, groupName),
                Label = uiControl.Label
            };
        }
    }
}
