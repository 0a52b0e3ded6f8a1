/*
 * Groups three string sets (available, selected, read-only tags) and pairs a user TagSet with a
 * system TagSet. The sets are kept by reference, so changes made through the properties affect the
 * caller's sets too.
 */
using System;
using System.Collections.Generic;

namespace HoursTrackerApp.GAndroid
{
    public class TagSet
    {
        private readonly HashSet<string> _availableTags;
        private readonly HashSet<string> _selectedTags;
        private readonly HashSet<string> _readonlyTags;

        public TagSet(HashSet<string> availableTags, HashSet<string> selectedtags = null, HashSet<string> readonlyTags = null)
        {
            if (availableTags == null)
                throw new ArgumentNullException(nameof(availableTags));

            // A null argument becomes one shared static set, so every TagSet built without that
            // argument refers to the same instance.
            selectedtags = selectedtags ?? _emptyHashSet;
            readonlyTags = readonlyTags ?? _emptyHashSet;

            // These checks can fire only while static fields are still being set up, when
            // _emptyHashSet is not yet assigned.
            if (selectedtags == null)
                throw new ArgumentNullException(nameof(selectedtags));

            if (readonlyTags == null)
                throw new ArgumentNullException(nameof(readonlyTags));

            _availableTags = availableTags;
            _selectedTags = selectedtags;
            _readonlyTags = readonlyTags;
        }

        /// <summary>
        /// Passes its own sets because static fields initialize in textual order, and _emptyHashSet
        /// is still null at this point.
        /// </summary>
        public static readonly TagSet Empty = new TagSet(new HashSet<string>(), new HashSet<string>(), new HashSet<string>());

        static readonly HashSet<string> _emptyHashSet = new HashSet<string>();

        public HashSet<string> AvailableTags { get { return _availableTags; } }
        public HashSet<string> SelectedTags { get { return _selectedTags; } }
        public HashSet<string> ReadonlyTags { get { return _readonlyTags; } }
    }

    public class UserAndSystemTagSet
    {
        private readonly TagSet _userTags;
        private readonly TagSet _systemTags;

        /// <summary>
        /// Neither argument is null-checked.
        /// </summary>
        public UserAndSystemTagSet(TagSet userTags, TagSet systemTags)
        {
            _userTags = userTags;
            _systemTags = systemTags;
        }

        /// <summary>
        /// With no system tags given, the shared TagSet.Empty is used.
        /// </summary>
        public UserAndSystemTagSet(TagSet userTags)
            : this(userTags, TagSet.Empty)
        {

        }

        public TagSet UserTags { get { return _userTags; } }
        public TagSet SystemTags { get { return _systemTags; } }
    }
}
