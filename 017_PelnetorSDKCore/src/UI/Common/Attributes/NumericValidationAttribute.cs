/*
 * Converts the value to a double and accepts it only inside the inclusive min..max range; null and
 * values that cannot be converted fail.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Pelnetor.SDK.UI.Common.Attributes
{
    /// <summary>
    /// The value must be a number from min to max; key names the error text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NumericValidationAttribute : ValidationAttribute
    {
        private readonly double _min;
        private readonly double _max;

        public NumericValidationAttribute(double min, double max, string key = null)
        {
            _min = min;
            _max = max;
            ErrorMessage = key;
        }

        public override bool IsValid(object value)
        {
            if (value == null)
                return false;

            double number;
            try
            {
                // With the invariant culture the decimal separator is always '.', so "2.5" gives
                // 2.5 on any machine.
                number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // A failed conversion counts as invalid instead of throwing, for example a text
                // that is not a number.
                return false;
            }

            // Both bounds are inclusive: with min 0 and max 10, the values 0 and 10 pass and 10.01
            // fails.
            return number >= _min && number <= _max;
        }
    }
}
