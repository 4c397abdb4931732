/*
 * Carries an int index and a string text as event data; both are plain read-write properties with
 * no checks, so FieldIndex can hold any int and Text may be null.
 */
using System;

namespace IPAddressControlLib
{
    // Define Argument class for the event.
    public class FieldChangedEventArgs : EventArgs
    {
        private int _fieldIndex;
        private string _text;
        public int FieldIndex
        {
            get
            {
                return _fieldIndex;
            }
            set
            {
                _fieldIndex = value;
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
    }
}
