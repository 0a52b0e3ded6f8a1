/*
 * Formats decimal, double and float values as text using a culture read from user settings, and
 * hands out a date resolver chosen by another user setting. The culture and the resolver are each
 * resolved lazily on first use and cached per instance until Reset clears them, so a settings
 * change takes effect only after Reset. Callers usually reach an instance through Current, which
 * prefers an instance installed with SetInstance and otherwise keeps one per thread.
 */
using System;
using System.Globalization;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace TimeTracking
{
    public sealed class LocalFormatter
    {
        /// <summary>
        /// ThreadStatic gives each thread its own slot, and a field initializer would run only
        /// once, so the per-thread instance is created lazily inside Current instead.
        /// </summary>
        [ThreadStatic] private static LocalFormatter _current;

        private static LocalFormatter _globalInstance;

        /// <summary>
        /// A global instance set through SetInstance overrides the per-thread ones on every thread;
        /// passing null to SetInstance falls back to them again.
        /// </summary>
        public static LocalFormatter Current => _globalInstance ?? _current ?? (_current = new LocalFormatter());

        private IDateResolver _encodeDecoder;

        private CultureInfo _cultureInfo;

        private readonly FormatOptions _formatOptions = new FormatOptions();

        public CultureInfo CultureInfo => _cultureInfo;

        public static void SetInstance(LocalFormatter enc)
        {
            _globalInstance = enc;
        }

        private void SetCultureAndInitEncodeDecoder()
        {
            // Resolved once and reused until Reset sets the culture back to null.
            if (_cultureInfo != null) return;
            var currencyCultureName = SettingKeys.UserSettingsProvider.Read(Resource.cls_Encoder_CurrencySettings_CurrentCulture);

            // An empty or missing setting leaves the culture unset so the current thread culture
            // is used; a name .NET does not recognise makes the CultureInfo constructor throw.
            if (!string.IsNullOrEmpty(currencyCultureName))
            {
                _cultureInfo = new CultureInfo(currencyCultureName);
            }

            if (_cultureInfo == null)
            {
                _cultureInfo = CultureInfo.CurrentCulture;
            }


        }

        public string FormatCurrency(decimal value)
        {
            SetCultureAndInitEncodeDecoder();

            // Precision is two digits beyond the culture's usual currency digits: a culture with 2
            // currency digits gives format C4, so 12.5 prints as $12.5000 under en-US.
            return value.ToString($"C{CultureInfo.NumberFormat.CurrencyDecimalDigits + 2}", _cultureInfo);
        }


        public string FormatDecimal(decimal value)
        {
            return string.Format(CultureInfo, Resource.cls_Encoder_EncodeDecimalAsHoursMinStr, value);
        }

        public string FormatValue(decimal value)
        {
            SetCultureAndInitEncodeDecoder();

            return value.ToString(Resource.cls_Encoder_EncodeDecimalAsLocale, _cultureInfo);
        }

        public string FormatValue(double value)
        {
            SetCultureAndInitEncodeDecoder();

            return value.ToString(Resource.cls_Encoder_EncodeDecimalAsLocale, _cultureInfo);
        }

        public string FormatValue(float value)
        {
            SetCultureAndInitEncodeDecoder();

            return value.ToString(Resource.cls_Encoder_EncodeDecimalAsLocale, _cultureInfo);
        }

        public void Reset()
        {
            _cultureInfo = null;
            _encodeDecoder = null;
        }

        public void SetOptionFlag(bool flag)
        {
            _formatOptions.CurrencySymbolSuppressed = flag;
        }

        internal FormatOptions Options => _formatOptions;

        public IDateResolver Dec
        {
            get
            {
                if (_encodeDecoder == null)
                {
                    _encodeDecoder = GetEncodingSettings();
                }
                return _encodeDecoder;
            }
        }

        private IDateResolver GetEncodingSettings()
        {
            var encodingColumnString = SettingKeys.UserSettingsProvider.Read(Resource.cls_Encoder_CurrencySettings_EncodingType);
            int encodingColumn;

            // A missing or non-numeric setting gives the same resolver as Alignment.Left.
            if (!int.TryParse(encodingColumnString, out encodingColumn))
            {
                return new DateRangeResolver();
            }

            switch ((Alignment)encodingColumn)
            {
                case Alignment.Left:
                    return new DateRangeResolver();
                case Alignment.Center:
                    return new StartTimeProvider();
                case Alignment.Right:
                    return new EndDateRangeResolver();
            }

            // Reached only for an integer that matches none of the three handled Alignment values.
            throw new ArgumentOutOfRangeException(Resource.cls_Encoder_ExceptionEncodingColum);
        }
    }
}
