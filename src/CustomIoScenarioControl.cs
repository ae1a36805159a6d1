/*
 * Builds one composite editor for an input/output scenario: a source combo box of IO entries, an
 * operand combo box, low-level, high-level and activation-delay integer editors, and optional
 * ignore and logic switches. Changing the source looks up the matching IO entry, resets the low
 * minimum and high maximum from it and refills the operand list with that entry's items. It then
 * reports the change through the callback passed in. The low and high editors keep bounding each
 * other: a change to one sets the opposing limit on the other. UpdateSource lets a caller put one
 * source entry back into the list and withdraw another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using Configuration.Generator.Shared.XmlModels.UiControls;
using UI.Core.Controls.Dependencies;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    public class CustomIoScenarioControl : ControlBase
    {
        /// <summary>
        /// IO entries whose ParameterId has already been rescaled by the scenario's Offset and
        /// Divider; every source lookup matches against these rescaled ids.
        /// </summary>
        private readonly IEnumerable<IoInfo> _ioInfos;
        /// <summary>
        /// Called as (source property id, new source value, previous source value) whenever a
        /// source change finds a matching IO entry.
        /// </summary>
        private readonly Action<int, int, int> _sourceChangedAction;
        /// <summary>
        /// Holds the previous source value for the callback and is overwritten right after it; it
        /// starts at 0, so the first report carries 0 as the old value.
        /// </summary>
        private int _sourceOldValue;

        private string _groupName;
        private ComboBoxControl _sourceControl;
        private ComboBoxControl _operandControl;
        private IntegerUpDownControl _lowLevelControl;
        private IntegerUpDownControl _highLevelControl;
        private IntegerUpDownControl _activationDelayControl;
        private StateSwitchControl _ignore;
        private StateSwitchControl _logic;

        public CustomIoScenarioControl(CustomIoScenario scenarioControl,
            IEnumerable<IoInfo> ioInfos, Action<int, int, int> sourceChangedAction)
        {
            var visibilityDependence = ResourceLocator.GetInstance<IVisibilityDependence>();
            _sourceChangedAction = sourceChangedAction;
            // Materialised once so that the id rewrite, the source combo list and the later
            // lookups all work on the same enumeration result.
            var ioElementsList = ioInfos.ToList();
            foreach (var ioElement in ioElementsList)
            {
                // Integer division, so remainders are dropped: ParameterId 305, Offset 15 and
                // Divider 10 give 32, and nearby raw ids can map to the same value. A Divider of 0
                // throws DivideByZeroException.
                ioElement.ParameterId = (ioElement.ParameterId + scenarioControl.Offset) / scenarioControl.Divider;
            }

            _ioInfos = ioElementsList;

            GroupName = scenarioControl.GroupName;
            ValidationRule = scenarioControl.Validate;
            Disabled = scenarioControl.Disabled;
            ReadOnly = scenarioControl.ReadOnly;
            // Built from the rescaled list, which is why it must come after the loop above.
            SourceControl = ComboBoxControl.Create(scenarioControl, ioElementsList);

            OperandControl = ComboBoxControl.Create(scenarioControl.Operand);
            visibilityDependence.OnControl(scenarioControl.Operand, OperandControl);
            LowLevelControl = IntegerUpDownControl.Create(scenarioControl.LowLevel, "LowLevel");
            visibilityDependence.OnControl(scenarioControl.LowLevel, LowLevelControl);
            HighLevelControl = IntegerUpDownControl.Create(scenarioControl.HighLevel, "HighLevel");
            visibilityDependence.OnControl(scenarioControl.HighLevel, HighLevelControl);
            ActivationDelayControl = IntegerUpDownControl.Create(scenarioControl.ActivationDelay, "ActivationDelay");
            visibilityDependence.OnControl(scenarioControl.ActivationDelay, ActivationDelayControl);

            // Ignore and Logic are optional, so both properties stay null when the scenario does
            // not define them.
            if (scenarioControl.Ignore != null)
            {
                Ignore = StateSwitchControl.Create(scenarioControl.Ignore, false);
                visibilityDependence.OnControl(scenarioControl.Ignore, Ignore);
            }

            if (scenarioControl.Logic != null)
            {
                Logic = StateSwitchControl.Create(scenarioControl.Logic, false);
                visibilityDependence.OnControl(scenarioControl.Logic, Logic);
            }

            // Handlers are attached only after every child control exists, because the source
            // handler writes to the level and operand controls.
            SourceControl.Property.PropertyChanged += SourceControl_PropertyChanged;
            LowLevelControl.Property.PropertyChanged += LowLevelProperty_PropertyChanged;
            HighLevelControl.Property.PropertyChanged += HighLevelProperty_PropertyChanged;
            // Runs the source handler once so the initial bounds and operand list match the
            // starting source; this also fires the callback with 0 as the old value.
            SourceControl_PropertyChanged(SourceControl.Property, null);
        }

        public string GroupName
        {
            get => _groupName;
            set => SetProperty(ref _groupName, value);
        }

        public override ControlType ControlType => ControlType.CustomIoScenario;

        public ComboBoxControl SourceControl
        {
            get => _sourceControl;
            set => SetProperty(ref _sourceControl, value);
        }

        public ComboBoxControl OperandControl
        {
            get => _operandControl;
            set => SetProperty(ref _operandControl, value);
        }

        public IntegerUpDownControl LowLevelControl
        {
            get => _lowLevelControl;
            set => SetProperty(ref _lowLevelControl, value);
        }

        public IntegerUpDownControl HighLevelControl
        {
            get => _highLevelControl;
            set => SetProperty(ref _highLevelControl, value);
        }

        public IntegerUpDownControl ActivationDelayControl
        {
            get => _activationDelayControl;
            set => SetProperty(ref _activationDelayControl, value);
        }

        public StateSwitchControl Ignore
        {
            get => _ignore;
            set => SetProperty(ref _ignore, value);
        }

        public StateSwitchControl Logic
        {
            get => _logic;
            set => SetProperty(ref _logic, value);
        }

        public static ControlBase Create(CustomIoScenario scenarioControl,
            IEnumerable<IoInfo> ioInfos, Action<int, int, int> sourceChangedAction)
        {
            // The parameter type is forced to int32 before construction, and the source handler
            // casts the source property to Int32DynamicProperty.
            scenarioControl.ParameterType = "int32";

            return new CustomIoScenarioControl(scenarioControl, ioInfos, sourceChangedAction);
        }

        private void SourceControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var sourceProperty = (Int32DynamicProperty)sender;
            // When no entry has this rescaled id, the method returns early, leaving bounds,
            // operands, the callback and the stored old value untouched.
            var ioInfo = _ioInfos.FirstOrDefault(i => i.ParameterId == sourceProperty.Value);
            if (ioInfo == null)
            {
                return;
            }

            ((Int32DynamicProperty)LowLevelControl.Property).MinValue = (int)ioInfo.LowMin;
            ((Int32DynamicProperty)HighLevelControl.Property).MaxValue = (int)ioInfo.HighMax;
            // The operand list is rebuilt from the entry's items, skipping any whose text is
            // "Monitoring" in any letter case. The rest are numbered from 0 in their original
            // order, so items A, Monitoring, B become A=0 and B=1.
            OperandControl.Collection.Clear();
            var i = 0;
            foreach (var op in ioInfo.CollectionItems.Where(c => !c.Text.Equals("Monitoring", StringComparison.OrdinalIgnoreCase)))
            {
                OperandControl.Collection.Add(new SelectableDynamicPropertyBase<int>(op.Text)
                                              {
                                                  Key = OperandControl.Property.Id.ToString(CultureInfo.InvariantCulture),
                                                  CollectionName = string.Empty,
                                                  Value = i
                                              });
                i++;
            }

            // The callback receives the stored old value before it is replaced by the current one.
            _sourceChangedAction?.Invoke(sourceProperty.Id, sourceProperty.Value, _sourceOldValue);
            _sourceOldValue = sourceProperty.Value;
            // The value is written as 1 and then 0, so it ends on the first operand and the final
            // write always differs from the one just before it.
            OperandControl.CommitValue(1);
            OperandControl.CommitValue(0);
        }

        /// <summary>
        /// The high value becomes the low editor's maximum; for example, a high value of 50 caps
        /// the low value at 50.
        /// </summary>
        private void HighLevelProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((Int32DynamicProperty)LowLevelControl.Property).MaxValue = ((Int32DynamicProperty)sender).Value;
        }

        /// <summary>
        /// The low value becomes the high editor's minimum, mirroring the handler above.
        /// </summary>
        private void LowLevelProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((Int32DynamicProperty)HighLevelControl.Property).MinValue = ((Int32DynamicProperty)sender).Value;
        }

        /// <summary>
        /// Both arguments are rescaled source ids: value is the entry to withdraw from this list
        /// and oldValue is the entry to restore.
        /// </summary>
        public void UpdateSource(int value, int oldValue)
        {
            // Restoring step: if oldValue is not listed, its entry is re-added from _ioInfos using
            // its Label as text. An oldValue that matches no IO entry is ignored.
            var oldSource = SourceControl.Collection.FirstOrDefault(i => i.Value == oldValue);
            if (oldSource == null)
            {
                var ioInfo = _ioInfos.FirstOrDefault(i => i.ParameterId == oldValue);
                if (ioInfo != null)
                {
                    SourceControl.Collection.Add(new SelectableDynamicPropertyBase<int>(ioInfo.Label)
                                                 {
                                                     Key = SourceControl.Property.Id.ToString(CultureInfo.InvariantCulture),
                                                     CollectionName = string.Empty,
                                                     Value = ioInfo.ParameterId
                                                 });
                }
            }

            // Withdrawing step: the entry for value is removed. If it was the current selection,
            // the selection moves to the first remaining entry, taken before sorting. If the list
            // is now empty, the selection is left unchanged.
            var newValue = SourceControl.Collection.FirstOrDefault(i => i.Value == value);
            if (newValue != null)
            {
                SourceControl.Collection.Remove(newValue);
                if ((int)SourceControl.Property.GetValue() == value)
                {
                    var first = SourceControl.Collection.FirstOrDefault();
                    if (first != null)
                    {
                        SourceControl.Property.UpdateValue(first.Value);
                    }
                }
            }

            // The list is replaced with a new collection sorted by value, so a re-added entry
            // lands in id order rather than at the end.
            SourceControl.Collection =
                new System.Collections.ObjectModel.ObservableCollection<SelectableDynamicPropertyBase<int>>(
                    SourceControl.Collection.OrderBy(c => c.Value));
        }
    }
}
