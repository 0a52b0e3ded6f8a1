/*
 * Wraps an IFilter together with its FilterType for display, and exposes the filter's included and
 * excluded tags as formatted strings. Each string joins the user tag names with the system tag
 * names into a HashSet before formatting. A name that appears in both lists is therefore shown
 * once.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using prinotix.HoursTracker.Csharp.Portable.Business;
using prinotix.HoursTracker.Csharp.Portable.Data;
using Payload;

namespace HoursTrackerApp.GAndroid.Model
{
    public class FilterUiView
    {
        public FilterUiView(IFilter filter, FilterType filterType)
        {
            this.filter = filter;
            this.filterType = filterType;
            UpdateProperties();
        }

        private readonly IFilter filter;
        private readonly FilterType filterType;

    /// <summary>
    /// These fields are not readonly because UpdateProperties replaces both of them.
    /// </summary>
    private Lazy<string> LazyExcludedTags;
    private Lazy<string> LazyIncludedTags;

    public IFilter Filter { get { return filter; } }
        public FilterType FilterType { get { return filterType; } }
        public string IncludeTagNames { get { return this.LazyIncludedTags.Value; } }
        public string ExcludeTagNames { get { return this.LazyExcludedTags.Value; } }
        public string FilterName { get { return this.filter.Name; } }

        /// <summary>
        /// Replacing both Lazy instances makes the next read recompute from the filter's current
        /// tag lists. Callers should invoke this after those lists change. The constructor calls
        /// it, so the fields are never null.
        /// </summary>
        public void UpdateProperties()
        {
            // The HashSet uses the default string comparer, so duplicates are matched
            // case-sensitively and its enumeration order is unspecified.
            this.LazyIncludedTags = new Lazy<string>(
                () => UiTagNamesHelper.GetFormattedTagNames(new HashSet<string>(System.Linq.Enumerable.Concat<string>(filter.IncludeTagNames, filter.IncludeSystemTagNames))), LazyThreadSafetyMode.PublicationOnly);
            this.LazyExcludedTags = new Lazy<string>(
                () => UiTagNamesHelper.GetFormattedTagNames(new HashSet<string>(System.Linq.Enumerable.Concat<string>(filter.ExcludeTagNames, filter.ExcludeSystemTagNames))), LazyThreadSafetyMode.PublicationOnly);
        }
    }
}
