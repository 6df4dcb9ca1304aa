/*
 * Holds one row of text fields and a name-to-column map, so values can be read by position or by
 * parameter name. Numeric reads expect a dot as the decimal mark, adapt it to the current culture,
 * and on failure show a warning box and return zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Forms = System.Windows.Forms;
using Ac.Mui;
using System.Globalization;

namespace FenviRex.Revit.Extentions.Common.Controls
{
    public class FamilyDataRow
    {
        private string[] dataLine;
        private Dictionary<string, int> parameterIndex;
        private bool replace;
        internal FamilyDataRow(string[] dataLine, Dictionary<string, int> parameterIndex)
        {
            this.dataLine = dataLine;
            this.parameterIndex = parameterIndex;
            // Set when the current culture's decimal mark isn't a dot; for example, with a comma,
            // "2.5" becomes "2,5" before parsing.
            replace = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".";
        }
        public string this[int key]
        {
            get
            {
                return dataLine[key];
            }
        }
        public string this[string key]
        {
            get
            {
                return dataLine[parameterIndex[key]];
            }
        }
        public double GetAsDouble(string key)
        {
            // The lookup sits outside the try, so an unknown name throws instead of showing the
            // warning.
            var value = dataLine[parameterIndex[key]];
            try
            {
                if (replace)
                {
                    value = value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
                return double.Parse(value);
            }
            catch
            {
                MessageBox.Show(string.Format("Unable to convert '{0}' string to double value",value), Localization.GetString("messageBoxCaptionMessage"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
        }
        public bool GetAsBool(string key)
        {
            var d = GetAsDouble(key);
            // Negative values and failed parses, which return 0, both give false.
            if(d > 0)
            {
                return true;
            }
            return false;
        }
    }
}
