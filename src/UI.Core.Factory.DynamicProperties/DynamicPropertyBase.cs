using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace UI.Core.Factory.DynamicProperties
{
    /// <summary>
    /// Parameter value that a control edits, with change notification.
    /// </summary>
    public abstract class DynamicPropertyBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }

        public abstract object GetValue();

        /// <summary>
        /// Sets the value, converted to the property's type.
        /// </summary>
        public abstract void UpdateValue(object value);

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
