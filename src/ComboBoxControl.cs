/*
 * Builds combo box view-models whose choices are text and value pairs: either an entry's own
 * collection items valued by position, or a list of inputs valued by each input's ParameterId.
 * Both public factories lead into one private builder, which generates the entry's dynamic
 * property through PropertyVault and tags every choice with that property's id as its key.
 * Replacing Collection raises PropertyChanged, while edits inside the list are reported by the
 * ObservableCollection itself.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using Configuration.Generator.Shared.XmlModels.UiControls;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Combo box control class<br/>
    /// Property - the entry's dynamic property, set to the chosen item's Value
    /// </summary>
    public class ComboBoxControl : ControlBase
    {
        private ObservableCollection<SelectableDynamicPropertyBase<int>> _collection;

        public override ControlType ControlType => ControlType.ComboBox;

        public ObservableCollection<SelectableDynamicPropertyBase<int>> Collection
        {
            get => _collection;
            set => SetProperty(ref _collection, value);
        }

        /// <summary>
        /// Choices from the entry's items, valued by position 0, 1, 2...
        /// </summary>
        public static ComboBoxControl Create(UiControl uiControl)
        {
            // Index is zero-based: items "Low" and "High" give Low=0 and High=1.
            return Create(uiControl, uiControl.CollectionItems.Select((item, index) => (item.Text, index)));
        }

        /// <summary>
        /// One choice per input: its Label, valued by its ParameterId.
        /// </summary>
        public static ComboBoxControl Create(CustomIoScenario scenarioControl, IEnumerable<IoInfo> ioInfos)
        {
            // The scenario entry serves as the UiControl, so the property is built on the
            // scenario's own ParameterId and DefaultValue; choices follow the order of the inputs.
            return Create(scenarioControl, ioInfos.Select(i => (i.Label, i.ParameterId)));
        }

        private static ComboBoxControl Create(UiControl uiControl, IEnumerable<(string Text, int Value)> choices)
        {
            // Throws NotSupportedException, before any choice is built, when ParameterType is
            // neither "int32" nor "double".
            var property = PropertyVault.Default.GenerateProperty(uiControl, uiControl.GroupName);
            // Invariant culture keeps the key's digits and sign the same in every culture; id 400
            // gives "400".
            var key = property.Id.ToString(CultureInfo.InvariantCulture);
            return new ComboBoxControl
            {
                ValidationRule = uiControl.Validate,
                Disabled = uiControl.Disabled,
                ReadOnly = uiControl.ReadOnly,
                Property = property,
                Collection = new ObservableCollection<SelectableDynamicPropertyBase<int>>(
                    choices.Select(c => new SelectableDynamicPropertyBase<int>(c.Text)
                                        {
                                            Key = key,
                                            CollectionName = string.Empty,
                                            Value = c.Value
                                        }))
            };
        }
    }
}
