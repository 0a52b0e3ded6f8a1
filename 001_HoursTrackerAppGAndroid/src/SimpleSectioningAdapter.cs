/*
 * Groups a list adapter's items into string-keyed sections, supplying the pieces that the generic
 * SectioningAdapter base class asks for. A caller-supplied function maps each item to its section
 * title. The header layout is inflated once at construction to check that the title id names a
 * TextView. Each header holder keeps that TextView, and the title text is written into it when the
 * header is populated.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using HoursTrackerApp.GAndroid;
using Android.Database;
using Android.Media;
using Android.Net;
using Android.Provider;
using Android.Text;
using Android.Util;

namespace HoursTrackerApp.GAndroid
{
    public class SimpleSectioningAdapter<TAdapterType, TItemType> : SectioningAdapter<TAdapterType, TItemType, string, SimpleSectionViewHolder>
        where TAdapterType : HoursTrackerListAdapter<TItemType>
        where TItemType : class
    {
        private readonly int mSectionTitleTextViewId;
        private readonly Func<TItemType, string> mSectionValueProvider;

        public SimpleSectioningAdapter(Func<TItemType, string> sectionValueProvider, Context context, TAdapterType listAdapter, int sectionHeaderLayoutId, int sectionTitleTextViewId, bool allowClickableHeaders)
            : base(context, listAdapter, sectionHeaderLayoutId, allowClickableHeaders)
        {
            // Construction fails early if the header layout has no TextView with the given id,
            // rather than at the first header bind.
            if (!ExistsOnLayout(context, sectionHeaderLayoutId, sectionTitleTextViewId))
            {
                throw new ArgumentException(@"sectionTitleTextViewId: R.id." + context.Resources.GetResourceEntryName(sectionHeaderLayoutId) + " is not a TextView");
            }

            this.mSectionValueProvider = sectionValueProvider;
            this.mSectionTitleTextViewId = sectionTitleTextViewId;
        }

        /// <summary>
        /// Only reads the dictionary and never adds the value. For example, with keys {"Mon"} and
        /// an item mapped to "Tue", it returns "Tue" with found false.
        /// </summary>
        protected override string FindOrCreateSectionValue(Dictionary<string, int> sections, TItemType item, out bool found)
        {
            var sectionValue = this.mSectionValueProvider(item);
            found = sections.ContainsKey(sectionValue);
            return sectionValue;
        }

        protected override SimpleSectionViewHolder CreateSectionViewHolder(View view)
        {
            var viewHolder = new SimpleSectionViewHolder
            {
                TitleTextView = view.FindViewById<TextView>(this.mSectionTitleTextViewId)
            };

            return viewHolder;
        }

        protected override bool PopulateSectionHeaderView(SimpleSectionViewHolder viewHolder, string sectionValue)
        {
            // An empty section value returns false and leaves the TextView untouched. Any other
            // value is written as the title and returns true.
            if (sectionValue == string.Empty)
            {
                return false;
            }

            viewHolder.TitleTextView.Text = sectionValue;
            return true;
        }

        private static bool ExistsOnLayout(Context context, int viewId, int testedForViewId)
        {
            // Inflated with no parent and used only for this lookup; the inflated view is then
            // dropped.
            var layout = View.Inflate(context, viewId, null);
            return layout.FindViewById(testedForViewId) is TextView;
        }
    }
}
