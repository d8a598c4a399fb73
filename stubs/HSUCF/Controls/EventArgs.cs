// Stand-in for the HSUCF control library's event arguments (validation and combo value change).
using System;

namespace HSUCF.Controls
{
    /// <summary>Raised when a control is validated; a handler sets Result false and an ErrorMessage to refuse.</summary>
    public class HSValidatingEventArgs : EventArgs
    {
        public HSValidatingEventArgs()
        {
            Result = true;
        }

        public bool Result { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class ComboBoxValueChangedEventArgs : EventArgs
    {
        public ComboBoxValueChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }

        public object Value
        {
            get { return NewValue; }
        }
    }
}
