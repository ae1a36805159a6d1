/*
 * Holds a double value with change notice; UpdateValue converts through the invariant-culture
 * TypeConverter, so "1.5" reads as 1.5 in any culture and null gives 0.
 */
using UI.Core.Helpers.Types;

namespace UI.Core.Factory.DynamicProperties
{
    /// <summary>
    /// Decimal parameter.
    /// </summary>
    public class DoubleDynamicProperty : DynamicPropertyBase
    {
        private double _value;

        public double Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public override object GetValue() => Value;

        public override void UpdateValue(object value) => Value = (double)TypeConverter.Convert(typeof(double), value);
    }
}
