using System;

namespace selvonex
{
    /// <summary>
    /// A table of data: index columns first, then value columns; each cell is a number or a string.
    /// </summary>
    public class DataFrame
    {
        private DataFrameBase _impl;
        internal DataFrameBase Impl { get { return _impl; } }

        internal DataFrame(DataFrameBase impl)
        {
            _impl = impl;
        }

        public DataFrame(int indexColumns, params string[] headers)
        {
            _impl = new DataFrameBase(indexColumns, headers, headers.Length);
        }

        /// <summary>
        /// Adds a row; a string value stays a string, any other value is taken as a number.
        /// </summary>
        public void AddRow(params object[] values)
        {
            string[] strings = new string[values.Length];
            double[] numbers = new double[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is string)
                    strings[i] = (string)values[i];
                else
                    numbers[i] = Convert.ToDouble(values[i]);
            }
            _impl.addRow(strings, numbers, values.Length);
        }

        public int NumRows { get { return _impl.getNumRows(); } }

        public int NumCols { get { return _impl.getNumCols(); } }

        public string[] Headers
        {
            get
            {
                string[] headers = new string[NumCols];
                for (int i = 0; i < headers.Length; i++)
                    headers[i] = _impl.getHeader(i);
                return headers;
            }
        }

        public Variant this[int row, int col] { get { return _impl.getValue(row, col); } }

        public override string ToString()
        {
            return _impl.toString();
        }
    }
}
