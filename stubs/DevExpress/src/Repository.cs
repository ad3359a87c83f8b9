// Stand-in for DevExpress.XtraEditors.Repository, .Mask and .Container: the settings of the
// editors, which the grids use to edit and show their cells.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Buttons = new EditorButtonCollection();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public EditorButtonCollection Buttons { get; private set; }

        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object editor)
        {
            if (EditValueChanged != null)
                EditValueChanged(editor, EventArgs.Empty);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while DevExpress uses them to hold back
        /// property changes and apply them once initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing _characterCasing;
        private char _passwordChar;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
        public DevExpress.XtraGrid.Columns.FormatInfo DisplayFormat { get; private set; } = new DevExpress.XtraGrid.Columns.FormatInfo();
        public DevExpress.XtraGrid.Columns.FormatInfo EditFormat { get; private set; } = new DevExpress.XtraGrid.Columns.FormatInfo();
        public bool AllowFocused { get; set; } = true;

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        private bool _readOnly;

        public CharacterCasing CharacterCasing
        {
            get { return _characterCasing; }
            set { _characterCasing = value; OnChanged(); }
        }

        public char PasswordChar
        {
            get { return _passwordChar; }
            set { _passwordChar = value; OnChanged(); }
        }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public RepositoryItemComboBox() : this(new ComboBox())
        {
        }

        internal RepositoryItemComboBox(ComboBox comboBox)
        {
            Items = new ComboBoxItemCollection(comboBox);
        }

        public ComboBoxItemCollection Items { get; private set; }
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        public LookUpColumnInfoCollection Columns { get; private set; }
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public string NullText { get; set; }
        public ShowDropDown ShowDropDown { get; set; }

        public event CancelEventHandler QueryPopUp;

        internal bool RaiseQueryPopUp(object editor)
        {
            var e = new CancelEventArgs();
            if (QueryPopUp != null)
                QueryPopUp(editor, e);
            return !e.Cancel;
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItem
    {
        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
        }

        public ImageComboBoxItemCollection Items { get; private set; }
        public ShowDropDown ShowDropDown { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItem
    {
        public PopupContainerControl PopupControl { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowPopupCloseButton { get; set; }

        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        public event CancelEventHandler QueryPopUp;

        internal string GetDisplayText(object editValue)
        {
            var e = new QueryDisplayTextEventArgs(editValue, editValue == null ? "" : editValue.ToString());
            if (QueryDisplayText != null)
                QueryDisplayText(this, e);
            return e.DisplayText;
        }

        internal bool RaiseQueryPopUp(object editor)
        {
            var e = new CancelEventArgs();
            if (QueryPopUp != null)
                QueryPopUp(editor, e);
            return !e.Cancel;
        }

        internal object RaiseQueryResultValue(object editor, object value)
        {
            var e = new QueryResultValueEventArgs { Value = value };
            if (QueryResultValue != null)
                QueryResultValue(editor, e);
            return e.Value;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// This stub's MaskType has only four values; the DevExpress enum has more, such as Simple and
    /// Regular.
    /// </summary>
    public enum MaskType
    {
        None,
        RegEx,
        Numeric,
        DateTimeAdvancingCaret,
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool IgnoreMaskBlank { get; set; }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>
    /// A control that edits its content through repository items.
    /// </summary>
    public class EditorContainer : UserControl
    {
    }
}
