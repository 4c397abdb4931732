/*
 * Splits a comma-separated line into a fixed number of fields held in one reusable array.
 * ParseQuote fills the array and reports whether the line was complete. Results then returns that
 * same array, which the next ParseQuote call overwrites.
 */
using System.Diagnostics;

namespace RT
{
    public class ClsSplitter
    {
        private bool _HasData;

        private const char _separator = ',';

        private readonly int _bufferSize;

        private string[] buffer;

        public ClsSplitter(int bufferSize)
        {
            _bufferSize = bufferSize;
            buffer = new string[_bufferSize];
            _HasData = false;
        }

        /// <summary>
        /// With a size of 3, "x,y,z,w" yields x, y and z and drops w, while "x,y" yields only two
        /// fields and fails; a full line also fails when its Last field is empty.
        /// </summary>
        public bool ParseQuote(string value)
        {
            int bufferCount = 0, startPos = 0;

            for (int ndx = 0; ndx <= value.Length - 1; ndx++)
            {
                if (value[ndx] == _separator)
                {
                    buffer[bufferCount] = value.Substring(startPos, ndx - startPos);
                    bufferCount = bufferCount + 1;

                    if (_bufferSize == bufferCount) break;

                    startPos = ndx + 1;
                }
            }
            // When the loop did not break, the text after the last comma is the final field, so a
            // line with no commas becomes one field.
            if (_bufferSize != bufferCount)
            {
                buffer[bufferCount] = value.Substring(startPos, value.Length - startPos);
                bufferCount = bufferCount + 1;
            }

            _HasData = (bufferCount >= _bufferSize) && (buffer[(int)mTimeAndSalePublic.updFields.Last].Length != 0);

            if (!_HasData) Debug.Print("ParseQuote error: wrong data format - " + value);
            return _HasData;
        }

        public string[] Results
        {
            get
            {
                return buffer;
            }
        }
    }
}
