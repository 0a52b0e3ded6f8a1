/*
 * A non-cancelable dialog with one multi-line text box for editing a comment. Its host activity
 * acts as IEditCommentFragmentController, supplying the title prompt and starting text and
 * receiving the final text. The text moves from the controller or saved bundle into
 * _editCommentText, then into the EditText on resume. It is copied back on pause, written to the
 * bundle on save, and sent to the controller when the dialog is dismissed.
 */
using HoursTrackerApp.GAndroid.Jobs;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Format;
using Android.Views;
using Android.Widget;
using Payload;

namespace HoursTrackerApp.GAndroid.Jobs {
    public class EditCommentFragment : DialogFragment {
        private IEditCommentFragmentController _controller;
        private string _title;
        private string _editCommentText;
        private EditText _editComment;

        public EditCommentFragment() {
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState) {
            // The controller is set here, before any dismissal, so OnDismiss can use it.
            _controller = (IEditCommentFragmentController)Activity;
            if (savedInstanceState != null) {
                _title = savedInstanceState.GetString(StringTable.GetText(9153));
                _editCommentText = savedInstanceState.GetString(StringTable.GetText(20523));
            } else {
                // A null prompt falls back to a default title from the string table.
                _title = _controller.Prompt ?? StringTable.GetText(20540);
                _editCommentText = _controller.Comment;
            }
            var builder = new AlertDialog.Builder(Activity);

            _editComment = new EditText(Activity);
            _editComment.Focusable = true;
            _editComment.FocusableInTouchMode = true;
            _editComment.InputType = InputTypes.ClassText | InputTypes.TextFlagCapSentences | InputTypes.TextFlagAutoCorrect | InputTypes.TextFlagMultiLine;
            _editComment.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            _editComment.SetMinHeight(50);
            _editComment.SetSelection(_editComment.Text.Length);
            _editComment.Id = 9870001;
            
            builder.SetTitle(_title)
                .SetCancelable(false)
                .SetView(_editComment)
                .SetPositiveButton(StringTable.GetText(3980), (sender, args) => {}); // don't think we need to do anything here, except allow the dialog to close on button click

            return builder.Create();
        }

        public override void OnSaveInstanceState(Bundle outState) {
            base.OnSaveInstanceState(outState);
            outState.PutString(StringTable.GetText(9153), _title);
            // Saves the live EditText text rather than _editCommentText, so typing since the last
            // pause survives recreation.
            outState.PutString(StringTable.GetText(20523), _editComment.Text);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            _editComment.RequestFocus();
            // Focusing the box and forcing the soft keyboard visible lets the user type as soon as
            // the dialog opens.
            Dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            return view;
        }

        public override void OnPause() {
            base.OnPause();
            // This keeps the current text so that OnResume can restore it.
            _editCommentText = _editComment.Text;
        }

        public override void OnResume() {
            base.OnResume();
            // Clearing these window flags lets the EditText receive input-method focus so the
            // keyboard can appear inside the dialog.
            Dialog.Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
            // The box is cleared first so that text does not double on a repeated resume; Append
            // then puts the cursor at the end.
            _editComment.Text = "";
            if(_editCommentText != null) {
                _editComment.Append(_editCommentText);
            }
        }

        public override void OnDismiss(IDialogInterface dialog) {
            // Every dismissal reports the current text, including when nothing changed.
            _controller.DoneEditingComment(_editComment.Text);
            base.OnDismiss(dialog);
        }
    }
}
