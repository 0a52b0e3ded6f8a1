// Plain stand-in for com.android.datetimepicker.time.TimePickerDialogNode of the date and time picker
// library (outside code, not in this repository): a node of the tree of legal typed times; it lists the
// keys legal at its place, and its children what may follow.
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace com.android.datetimepicker.time
{
    public class TimePickerDialogNode
    {
        private readonly Keycode?[] _legalKeys;
        private readonly List<TimePickerDialogNode> _children = new List<TimePickerDialogNode>();

        public TimePickerDialogNode(Keycode?[] legalKeys)
        {
            _legalKeys = legalKeys;
        }

        public void AddChild(TimePickerDialogNode child)
        {
            _children.Add(child);
        }

        public bool ContainsKey(Keycode? key)
        {
            return _legalKeys.Contains(key);
        }

        /// <summary>
        /// The child that accepts the key, or null when no child does.
        /// </summary>
        public TimePickerDialogNode CanReach(Keycode? key)
        {
            return _children.FirstOrDefault(child => child.ContainsKey(key));
        }
    }
}
