/*
 * Keeps a tag's name, its selection, and whether that selection may change or the tag is a system
 * tag. The constructor's selection stays fixed when the tag is read-only.
 */
namespace HoursTrackerApp.GAndroid
{
    public class TagState
    {
        private readonly string mTagName;
        private readonly bool mIsSelectedReadonly;
        private readonly bool mIsSystemTag;

        private bool mSelected;

        public TagState(string tagName, bool selected, bool isSelectedReadonly, bool isSystemTag)
        {
            this.mTagName = tagName;
            this.mIsSelectedReadonly = isSelectedReadonly;
            this.mSelected = selected;
            this.mIsSystemTag = isSystemTag;
        }

        public string TagName => this.mTagName;

        public bool Selected
        {
            get
            {
                return this.mSelected;
            }
            set
            {
                // Writes to a read-only tag are silently ignored and throw no error.
                if (this.mIsSelectedReadonly)
                {
                    return;
                }

                this.mSelected = value;
            }
        }

        public bool IsSelectedReadonly => this.mIsSelectedReadonly;

        public bool IsSystemTag => this.mIsSystemTag;
    }
}
