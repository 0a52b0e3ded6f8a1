/*
 * Wraps another list adapter and inserts a header row before the first item of each section, so
 * the list shows both headers and the wrapped items. UpdateSections walks the wrapped adapter's
 * items in order and lets the subclass's FindOrCreateSectionValue decide each item's section. It
 * records every new section with the list position its header takes. Every position-based member
 * first checks whether the position is a header; otherwise it converts the position to a
 * wrapped-adapter index with GetIndexForPosition and delegates. The section maps and the position
 * cache must be rebuilt whenever the wrapped data changes, which NotifyDataSetChanged does.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;

namespace HoursTrackerApp.GAndroid
{
    public abstract class SectioningAdapter<TAdapterType, TItemType, TSectionType, TSectionViewHolder> : HoursTrackerListAdapter<TItemType>
        where TAdapterType : HoursTrackerListAdapter<TItemType>
        where TItemType : class
        where TSectionType : class
        where TSectionViewHolder : Java.Lang.Object
    {
        /// <summary>
        /// Returned by GetItemViewType for header rows, which is why ViewTypeCount is one more than
        /// the wrapped adapter's count.
        /// </summary>
        private const int TypeSectionHeader = Int32.MinValue;
        private readonly Context _context;
        private readonly TAdapterType _innerAdapter;
        private readonly int _sectionHeaderLayoutId;
        private bool _allowClickableHeaders;
            
        private readonly object _sectioningLock =  new object();
        /// <summary>
        /// Maps each section value to its header position; subclasses read it in
        /// FindOrCreateSectionValue to tell whether an item's section already exists.
        /// </summary>
        private readonly Dictionary<TSectionType, int> _sections = new Dictionary<TSectionType, int>();
        /// <summary>
        /// The same header positions keyed by position, kept sorted so GetIndexForPosition can stop
        /// at the first header at or past the position asked for.
        /// </summary>
        private readonly SortedList<int, TSectionType> _indexedSections = new SortedList<int, TSectionType>();
        /// <summary>
        /// Memoised position-to-index results; only valid until the next UpdateSections, which
        /// clears it.
        /// </summary>
        private readonly Dictionary<int, int> _cachedPositions = new Dictionary<int, int>();
        

        protected SectioningAdapter(
            Context context,
            TAdapterType listAdapter,
            int sectionHeaderLayoutId,
            bool allowClickableHeaders)
        {
            _allowClickableHeaders = allowClickableHeaders;
            _context = context;
            _innerAdapter = listAdapter;
            _sectionHeaderLayoutId = sectionHeaderLayoutId;

            // Sections are built here so Count and the position lookups are correct before the
            // list first asks for them.
            UpdateSections();
        }

        public TAdapterType ListAdapter { get { return _innerAdapter; } }
        public override int ViewTypeCount { get { return _innerAdapter.ViewTypeCount + 1; } }
        public override int Count { get { return _innerAdapter.Count + GetSectionCount(); } }
        /// <summary>
        /// Header positions yield null (TItemType is a class), which TryGetItem relies on to report
        /// a header.
        /// </summary>
        public override TItemType this[int position] { get { return _indexedSections.ContainsKey(position) ? default(TItemType) : _innerAdapter[GetIndexForPosition(position)]; } }
        public bool TryGetItem(int position, out TItemType item)
        {
            item = this[position];
            return item != null;
        }

        public bool TryGetSectionItem(int position, out TSectionType section)
        {
            return _indexedSections.TryGetValue(position, out section);
        }

        public override bool HasStableIds { get { return _innerAdapter.HasStableIds; } }

        public override void SetItems(IEnumerable<TItemType> items, bool notifyDataSetChanged)
        {
            // The wrapped adapter is not told to notify on its own; this adapter's
            // NotifyDataSetChanged notifies it and rebuilds the sections first.
            _innerAdapter.SetItems(items, false);
            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        public override void NotifyDataSetChanged()
        {
            _innerAdapter.NotifyDataSetChanged();
            UpdateSections();
            // Runs after UpdateSections so the list sees the new Count and header positions.
            base.NotifyDataSetChanged();
        }

        public int GetIndexForPosition(int position)
        {
            int result;
            if (!_cachedPositions.TryGetValue(position, out result))
            {
                var headerIndexes = _indexedSections.Keys;
                int sectionSeparatorCount = 0;
                foreach (int sectionPosition in headerIndexes)
                {
                    // Keys are ascending, so every header before this one lies above the position
                    // and none after it does.
                    if (sectionPosition >= position) break;
                    sectionSeparatorCount++;
                }
                // Example: items A, A, B give headers at 0 and 3; position 4 has two headers
                // before it, so it maps to index 2.
                result = (position - sectionSeparatorCount);
                _cachedPositions[position] = result;
            }
            return result;
        }

        private void UpdateSections()
        {
            
            lock (_sectioningLock)
            {
                int itemCount = _innerAdapter.Count;
                int sectionsFound = 0;

                _sections.Clear();
                _indexedSections.Clear();
                _cachedPositions.Clear();

                for (int idx = 0; idx < itemCount; idx++)
                {
                    bool found;
                    var sectionValue = FindOrCreateSectionValue(_sections, _innerAdapter[idx], out found);

                    if (!found)
                    {
                        // Adding the headers already placed shifts the position. For items A, A,
                        // B, the first header lands at 0 + 0 and the second at 2 + 1.
                        int sectionIdx = idx + sectionsFound;
                        _sections.Add(sectionValue, sectionIdx);
                        _indexedSections.Add(sectionIdx, sectionValue);
                        sectionsFound++;
                    }
                }
            }
            
        }

        private int GetSectionCount()
        {
            return _sections.Count;
        }

        private TSectionType GetSectionItem(int position)
        {
            TSectionType result;
            if (_indexedSections.TryGetValue(position, out result)) return result;
            return default(TSectionType);
        }

        public override bool AreAllItemsEnabled()
        {
            // Headers are disabled unless clickable, so the list is fully enabled only when the
            // wrapped adapter is and there are no unclickable headers.
            return _innerAdapter.AreAllItemsEnabled() && (_allowClickableHeaders || _sections.Count == 0);
        }

        public override int GetItemViewType(int position)
        {
            return _indexedSections.ContainsKey(position)
                ? TypeSectionHeader
                : _innerAdapter.GetItemViewType(GetIndexForPosition(position));
        }

        public override bool IsEnabled(int position)
        {
            return (_allowClickableHeaders || !_indexedSections.ContainsKey(position))
                ? _innerAdapter.IsEnabled(GetIndexForPosition(position))
                : false;
        }

        public override long GetItemId(int position)
        {
            TSectionType sectionItem;
            // The hash code is widened to long before Int32.MaxValue is added, so the sum cannot
            // overflow.
            return _indexedSections.TryGetValue(position, out sectionItem)
                ? sectionItem.GetHashCode() + (long)Int32.MaxValue
                : _innerAdapter.GetItemId(GetIndexForPosition(position));
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int sectionViewType = GetItemViewType(position);

            if (sectionViewType == TypeSectionHeader)
            {
                TSectionViewHolder viewHolder;
                // A recycled view is reused only if its tag holds a header view holder; otherwise
                // the header layout is inflated and tagged.
                if (convertView == null || !(convertView.Tag is TSectionViewHolder))
                {
                    convertView = Android.Views.View.Inflate(_context, _sectionHeaderLayoutId, null);
                    viewHolder = CreateSectionViewHolder(convertView);
                    convertView.Tag = viewHolder;
                }
                else
                {
                    viewHolder = (TSectionViewHolder)convertView.Tag;
                }
                bool result = PopulateSectionHeaderView(viewHolder, GetSectionItem(position));
                // When the subclass declines to populate the header, an empty FrameLayout built
                // with the application context is shown instead.
                return result ? convertView : new FrameLayout(Android.App.Application.Context);

            }
            else
            {
                return _innerAdapter.GetView(GetIndexForPosition(position), convertView, parent);
            }
        }

        protected abstract TSectionType FindOrCreateSectionValue(Dictionary<TSectionType, int> sections, TItemType item, out bool found);
        protected abstract TSectionViewHolder CreateSectionViewHolder(View view);
        protected abstract bool PopulateSectionHeaderView(TSectionViewHolder viewHolder, TSectionType sectionValue);
    }
}
