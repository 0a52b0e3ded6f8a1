/*
 * Decimal input field bound to external data through delegates supplied by Init. Init must be
 * called before the field receives focus. On gaining focus it shows the bound value using a plain
 * numeric format. On losing focus it parses the text, writes the value back through assignValue,
 * and then shows getStringValue's text or the same format again. Parsing accepts either '.' or ','
 * as the decimal separator.
 */
using System;
using Android.Widget;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using System.Globalization;
using Payload;

namespace HoursTrackerApp.GAndroid
{
    public class FormattedDecimalNumberEditText : EditText
    {
        private Action<decimal> assignValue;
        private Func<string> getStringValue;
        private Func<decimal> getValue;
        private int numberOfDecimalPlaces;
        private string formatOnFocus;

        protected FormattedDecimalNumberEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public FormattedDecimalNumberEditText(Context context) : base(context)
        {
        }

        public FormattedDecimalNumberEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FormattedDecimalNumberEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public void Init(Func<double> getValue, Func<string> getStringValue, Action<decimal> assignValue, int minimumDecimalPlaces, int? maximumDecimalPlaces = null)
        {
            Init(() => (decimal)getValue(), getStringValue, assignValue, minimumDecimalPlaces, maximumDecimalPlaces);
        }

        public void Init(Func<decimal> getValue, Func<string> getStringValue, Action<decimal> assignValue, int minimumDecimalPlaces, int? maximumDecimalPlaces = null)
        {
            // minimumDecimalPlaces sets how many trailing zeros are always shown.
            this.numberOfDecimalPlaces = minimumDecimalPlaces;

            if (!maximumDecimalPlaces.HasValue)
                maximumDecimalPlaces = 20;

            var subsequentDigitsFormat = maximumDecimalPlaces - minimumDecimalPlaces;

            // For example, min 2 and max 4 give "0.00##;(0.00##)". Then 3.5 shows as "3.50", and
            // -3.5 shows as "(3.50)" with no minus sign.
            formatOnFocus = "0." + new string('0', numberOfDecimalPlaces) + new string('#', subsequentDigitsFormat ?? 0) + ";(0." + new string('0', numberOfDecimalPlaces) + new string('#', subsequentDigitsFormat ?? 0) + ")";

            this.assignValue = assignValue;
            this.getStringValue = getStringValue;
            this.getValue = getValue;
        }

        /// <summary>
        /// The string is scanned from the end. The last '.' or ',' becomes '.', and all earlier
        /// separators are dropped. For example, "1,234.56" becomes "1234.56" and "1.234,5" becomes
        /// "1234.5".
        /// </summary>
        private string CorrectDecimalString(string value)
        {
            string ret = "";
            bool foundfirst = false;

            for(int i = value.Length - 1;i>=0;i--)
            {
                if (value[i] == '.' || value[i] == ',')
                {
                    if (!foundfirst)
                    {
                        ret += ".";
                        foundfirst = true;
                    }
                }
                else
                    ret += value[i].ToString();
            }

            char[] charArray = ret.ToCharArray();
            System.Array.Reverse(charArray);
            return new string(charArray);;
        }

        public decimal GetValueAsDecimal()
        {
            decimal retVal;
            // The TryParse result is ignored. On failure retVal is 0, so empty or invalid text is
            // read as 0. NumberStyles.Any also accepts parentheses, so "(3.50)" parses back to
            // -3.50.
            decimal.TryParse(CorrectDecimalString(Text), NumberStyles.Any, CultureInfo.InvariantCulture, out retVal);
            return retVal;
        }

        public void AssignValue()
        {
            // The value is written back only while the field has focus.
            if (IsFocused)
            {
                assignValue(GetValueAsDecimal());
            }
        }

        public void GetValue()
        {
            decimal value = getValue();

            // Zero appears as an empty field only while editing, so the user can type without
            // deleting a "0". Without focus it is formatted normally.
            if (value == 0m && IsFocused)
                Text = "";
            else
                Text = value.ToString(formatOnFocus, AppServices.SharedInstance.MoneyFormattingCulture);

            // This puts the caret at the end of the new text.
            SetSelection(Text.Length);
        }

        protected override void OnFocusChanged(bool gainFocus, [GeneratedEnum] FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            base.OnFocusChanged(gainFocus, direction, previouslyFocusedRect);

            if (gainFocus)
            {
                GetValue();
            }
            else
            {
                // The typed value is committed before the text is replaced. Otherwise the edit
                // would be lost.
                assignValue(GetValueAsDecimal());

                // Without a display-string delegate, the numeric format is used even after focus
                // is lost.
                if (getStringValue == null)
                {
                    GetValue();
                }
                else
                {
                    Text = getStringValue();
                    SetSelection(Text.Length);
                }
            }
        }
    }
}
