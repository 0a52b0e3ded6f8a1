/*
 * Shows a dialog for choosing tags, built from the user and system tag sets that the host activity
 * supplies, and reports the choice back when it closes. On first creation the list comes from the
 * host and is sorted; after a configuration change it is rebuilt from the state saved in
 * OnSaveInstanceState. Taps toggle selection, except on read-only entries. Typed names are added
 * or reselected through AddTag, which re-sorts and refreshes the sectioned list adapter. On
 * dismissal, any pending text is added, and the selected non-read-only names go back to the host
 * in two sets: user tags and system tags.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace HoursTrackerApp.GAndroid
{
    public class EditTagsDialogFragment : DialogFragment
    {
        private ImageButton _addButton;
        private IEditTagsDialogFragmentController _parent;
        private AutoCompleteTextView _tagEditor;
        private List<TagState> _tags;
        private SimpleSectioningAdapter<TagsListAdapter, TagState> _tagsList;
        private ListView _tagsListView;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The host activity must implement the controller interface, or this cast throws
            // InvalidCastException.
            _parent = (IEditTagsDialogFragmentController) Activity;

            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
            LayoutInflater inflater = Activity.LayoutInflater;

            View view = inflater.Inflate(Resource.Layout.EditTags, null);

            _tagEditor = view.FindViewById<AutoCompleteTextView>(Resource.Id.EditTags_TagEditor);
            _addButton = view.FindViewById<ImageButton>(Resource.Id.EditTags_Add);
            

            // Restores tags saved by OnSaveInstanceState. Each entry is name, selected, read-only
            // and system, separated by tabs; bool.Parse accepts the "True"/"False" text written
            // there.
            if (savedInstanceState != null && savedInstanceState.ContainsKey("tags"))
            {
                string[] tags = savedInstanceState.GetStringArray("tags");
                _tags = new List<TagState>();
                foreach (string tag in tags)
                {
                    string[] components = tag.Split('\t');
                    _tags.Add(new TagState(components[0], bool.Parse(components[1]), bool.Parse(components[2]),
                                           bool.Parse(components[3])));
                }
            }
            else
            {
                GenerateTagList();
            }

            // Suggestions come from an array copied once here, so tags added later in the dialog
            // are not offered for completion.
            _tagEditor.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleDropDownItem1Line,
                                                         _tags.Select(ca => ca.TagName).ToArray());

            _tagsListView = view.FindViewById<ListView>(Resource.Id.EditTags_TagsList);
            // The footer is added as not selectable, so only tag rows react to clicks.
            _tagsListView.AddFooterView(inflater.Inflate(Resource.Layout.EditTags_ListFooter, null), null, false);
            // The lambda picks each row's section title: user tags get an empty title and system
            // tags get "Your Tags".
            _tagsList = new SimpleSectioningAdapter<TagsListAdapter, TagState>(
                tagState => !tagState.IsSystemTag ? "" : "Your Tags",
                Activity,
                new TagsListAdapter(Activity),
                Resource.Layout.SectionHeader,
                Resource.Id.SectionHeader_Title,
                false);

            _tagsList.SetItems(_tags, true);
            _tagsListView.Adapter = _tagsList;

            _tagsListView.ItemClick += (sender, e) =>
                                       {
                                           TagState state = _tagsList[e.Position];

                                           // Read-only entries stay as they are; the toast
                                           // explains why, depending on whether the tag is a
                                           // system tag.
                                           if (state.IsSelectedReadonly)
                                           {
                                               Toast.MakeText(
                                                             Activity,
                                                             state.IsSystemTag
                                                                 ? "System tags can't be unselected."
                                                                 : "Tags from completed sessions can't be unselected.",
                                                             ToastLength.Long
                                                   ).Show();
                                               return;

                                           }
                                           // After toggling, GetView is given the existing row
                                           // view so the row is redrawn in its new state.
                                           state.Selected = !state.Selected;
                                           View view1 = _tagsList.GetView(e.Position, e.View,
                                                             _tagsListView);
                                       };

            // The Done handler is empty; the selection is reported from OnDismiss, which runs
            // however the dialog closes.
            builder.SetView(view)
                   .SetPositiveButton("Done", (sender, e) =>
                                              {
                                              });

            _tagEditor.EditorAction += _tagEditor_EditorAction;
            _addButton.Click += _addButton_Click;

            return builder.Create();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            // Text still in the editor counts as a tag, so a name typed but not added is not lost.
            string text = _tagEditor.Text ?? string.Empty;
            AddTag(text);

            // Read-only tags are left out of both sets even when selected, so only choices made in
            // this dialog are reported.
            var selectedTags = new HashSet<string>(( from a in _tags
                                                     where a.Selected && !a.IsSelectedReadonly && !a.IsSystemTag
                                                     select a.TagName
                                                         ));

            var systemSelected = new HashSet<string>(( from a in _tags
                                                       where a.Selected && !a.IsSelectedReadonly && a.IsSystemTag
                                                       select a.TagName
                                                           ));

            _parent.SetSelectedTags(selectedTags, systemSelected);


            base.OnDismiss(dialog);
        }

        /// <summary>
        /// Trims the name and ignores it if blank. An existing tag is matched case-insensitively
        /// and selected if it wasn't; otherwise a new selected, editable user tag is added and the
        /// list is re-sorted. SingleOrDefault throws if several entries match.
        /// </summary>
        private void AddTag(string tagName1)
        {
            string tagName = tagName1.Trim();
            if (tagName.Length==0) return;
            TagState tagState = _tags.SingleOrDefault(ca => ca.TagName.ToLower() == tagName.ToLower());
            if (tagState != null)
            {
                if (!tagState.Selected)
                {
                    tagState.Selected = !tagState.Selected;
                    _tagsList.SetItems(_tags, true);
                }
            }
            else
            {
                _tags.Add(new TagState(tagName, true, false, false));
                SortTags();

                _tagsList.SetItems(_tags, true);
            }
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            // An empty editor makes the Add button close the dialog; the AddTag call after it then
            // returns without changes because the trimmed name is empty.
            if (string.IsNullOrEmpty(_tagEditor.Text))
            {
                Dismiss();
            }
            AddTag(_tagEditor.Text);
            _tagEditor.Text = "";
        }

        private void _tagEditor_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // The keyboard's Done key acts like the Add button; marking it handled consumes the
            // IME action.
            if (e.ActionId == ImeAction.Done)
            {
                _addButton_Click(sender, e);
                e.Handled = true;
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);


            outState.PutStringArray("tags", _tags.Select(ca => string.Format("{0}\t{1}\t{2}\t{3}",
                                                                             ca.TagName, ca.Selected,
                                                                             ca.IsSelectedReadonly,
                                                                             ca.IsSystemTag)).ToArray());
        }

        /// <summary>
        /// Lowercases with the current culture so that names compare the same way throughout the
        /// list.
        /// </summary>
        IEnumerable<string> ToLowerTags(IEnumerable<string> input)
        {
            return input.Select(ca => ca.ToLower());
        }

        private void GenerateTagList()
        {
            UserAndSystemTagSet allTags = _parent.GetTags();

            // Builds user entries, then system entries, from lowercased available names; the
            // selected and read-only flags are checked against the host's sets exactly as given.
            _tags = (from a in ToLowerTags(allTags.UserTags.AvailableTags) select new TagState(a, allTags.UserTags.SelectedTags.Contains(a), allTags.UserTags.ReadonlyTags.Contains(a), false))
                        .Union(from a in ToLowerTags(allTags.SystemTags.AvailableTags)
                               select new TagState(a, allTags.SystemTags.SelectedTags.Contains(a), allTags.SystemTags.ReadonlyTags.Contains(a), true)).ToList();

            SetTagsFromAvailableAndSelectedTags(allTags);

            // Move selected ones to the front:
            SortTags();
        }

        private void SortTags()
        {
            // User tags come first: editable before read-only, then selected before unselected,
            // then by name ignoring case. System tags follow, ordered only by name. For example,
            // user tags a (unselected), b (selected) and c (read-only) sort as b, a, c.
            _tags = _tags.Where(ca => !ca.IsSystemTag).OrderBy(ca => ca.IsSelectedReadonly).ThenBy(ca => !ca.Selected).ThenBy(ca => ca.TagName, StringComparer.CurrentCultureIgnoreCase)
                        .Union(_tags.Where(ca => ca.IsSystemTag).OrderBy(ca => ca.TagName, StringComparer.CurrentCultureIgnoreCase)).ToList();
        }

        /// <summary>
        /// Marks every user-selected tag as selected and adds any that aren't in the list yet.
        /// Called from OnCreateDialog before the adapter exists, the refresh is skipped, and the
        /// later SetItems call shows the result.
        /// </summary>
        private void SetTagsFromAvailableAndSelectedTags(UserAndSystemTagSet allTags)
        {
            bool anyChanges = false;
            foreach (string selected in ToLowerTags(allTags.UserTags.SelectedTags))
            {
                string selected1 = selected;
                TagState tag = _tags.SingleOrDefault(
                                                     ca =>
                                                     string.Equals(ca.TagName, selected1,
                                                                   StringComparison.CurrentCultureIgnoreCase));
                if (tag == null)
                {
                    _tags.Add(new TagState(selected1, true, false, false));
                    anyChanges = true;
                }
                else
                {
                    tag.Selected = true;
                    anyChanges = true;
                }
            }
            if (_tagsList != null && anyChanges)
            {
                _tagsList.SetItems(_tags, true);
            }
        }
        public override void OnResume()
        {
            base.OnResume();
            // Clearing these window flags lets the soft keyboard open for the text editor inside
            // the alert dialog.
            Dialog.Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
        }
    }
}
