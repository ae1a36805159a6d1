/*
 * Holds the state shared by every control view-model: validation rule, disabled and read-only
 * flags, and the dynamic property that carries the value. Each of these raises PropertyChanged
 * through one SetProperty helper, which derived classes reuse for their own fields. CommitValue
 * hands any value on to the property, which converts it to its own type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Configuration.Generator.Conventions;
using UI.Core.Factory.DynamicProperties;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Base of every control view-model: its kind, state and the dynamic property it edits.
    /// </summary>
    public abstract class ControlBase : INotifyPropertyChanged
    {
        private string _validationRule;
        private bool _disabled;
        private bool _readOnly;
        private DynamicPropertyBase _property;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract ControlType ControlType { get; }

        public string ValidationRule
        {
            get => _validationRule;
            set => SetProperty(ref _validationRule, value);
        }

        public bool Disabled
        {
            get => _disabled;
            set => SetProperty(ref _disabled, value);
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set => SetProperty(ref _readOnly, value);
        }

        public DynamicPropertyBase Property
        {
            get => _property;
            set => SetProperty(ref _property, value);
        }

        /// <summary>
        /// Sets the control's value.
        /// </summary>
        public void CommitValue(object value) => Property.UpdateValue(value);

        /// <summary>
        /// Equal values return early, so setting a field to what it already holds raises no notice;
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
