/*
 * Holds an int value plus the minimum and maximum its control offers, each raising
 * PropertyChanged. The limits start at the full Int32 range and are not checked against Value
 * here.
 */
using UI.Core.Helpers.Types;

namespace UI.Core.Factory.DynamicProperties
{
    /// <summary>
    /// Integer parameter with the limits that its control offers.
    /// </summary>
    public class Int32DynamicProperty : DynamicPropertyBase
    {
        private int _value;
        private int _minValue = int.MinValue;
        private int _maxValue = int.MaxValue;

        public int Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public int MinValue
        {
            get => _minValue;
            set => SetProperty(ref _minValue, value);
        }

        public int MaxValue
        {
            get => _maxValue;
            set => SetProperty(ref _maxValue, value);
        }

        public override object GetValue() => Value;

        /// <summary>
        /// A string such as "3" converts to 3, and null gives 0.
        /// </summary>
        public override void UpdateValue(object value) => Value = (int)TypeConverter.Convert(typeof(int), value);
    }
}
