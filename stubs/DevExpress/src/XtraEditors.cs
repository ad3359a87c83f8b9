// Stand-in for DevExpress.XtraEditors: the editors and containers of the DevExpress WinForms
// library, each on the nearest Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraForm : Form
    {
        /// <summary>
        /// The skin is only stored here and changes nothing on screen, unlike DevExpress, where
        /// setting a skin restyles the form.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; } = new DevExpress.LookAndFeel.UserLookAndFeel();

    }

    public class BaseButton : Button
    {
    }

    public class SimpleButton : BaseButton
    {
        /// <summary>
        /// The image location is only stored here; the button draws as a plain Windows Forms
        /// button, whereas DevExpress places the image as this says.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }

    }

    public class BaseControl : UserControl
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private SuperToolTip _superTip;

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set
            {
                _superTip = value;
                foreach (Control control in Controls)
                    _toolTip.SetToolTip(control, value == null ? null : value.ToString());
            }
        }
    }

    /// <summary>
    /// A text box; its Properties set casing, password character and mask: under a mask it takes
    /// only what the mask allows (a numeric mask digits, a date mask digits in the places of the
    /// format's letters and its separators).
    /// </summary>
    public class TextEdit : BaseControl
    {
        private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };
        private string _accepted = "";

        public TextEdit()
        {
            Controls.Add(_textBox);
            _textBox.KeyDown += (sender, e) => OnKeyDown(e);
            _textBox.TextChanged += (sender, e) =>
            {
                if (FitsMask(_textBox.Text))
                    _accepted = _textBox.Text;
                else
                {
                    int caret = Math.Max(0, _textBox.SelectionStart - _textBox.Text.Length + _accepted.Length);
                    _textBox.Text = _accepted;
                    _textBox.SelectionStart = caret;
                }
            };
            Height = _textBox.PreferredHeight;
            Properties = new RepositoryItemTextEdit();
            Properties.Changed += (sender, e) =>
            {
                _textBox.CharacterCasing = Properties.CharacterCasing;
                _textBox.PasswordChar = Properties.PasswordChar;
                _textBox.ReadOnly = Properties.ReadOnly;
            };
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        internal TextBox TextBox
        {
            get { return _textBox; }
        }

        /// <summary>
        /// The value of the text: under a date mask a DateTime, under a numeric mask a number, as
        /// the mask's format reads it; null for an empty or unreadable text.
        /// </summary>
        public object EditValue
        {
            get
            {
                string text = _textBox.Text;
                if (Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret)
                {
                    DateTime date;
                    return DateTime.TryParseExact(text, Properties.Mask.EditMask == "d" ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : Properties.Mask.EditMask,
                        System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out date) ? (object)date : null;
                }
                if (Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                {
                    decimal number;
                    return decimal.TryParse(text, out number) ? (object)number : null;
                }
                // Without a mask the getter returns the current text, so a non-string value that
                // was set comes back as its string here. In DevExpress, EditValue keeps the object
                // that was assigned until the user edits it.
                return text;
            }
            set
            {
                if (value is DateTime && Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret)
                    _textBox.Text = ((DateTime)value).ToString(Properties.Mask.EditMask == "d" ? "d" : Properties.Mask.EditMask);
                else
                    _textBox.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// This is raised for each text change, including the reset when a keystroke breaks the
        /// mask. The reset is nested inside the first TextChanged, so a refused key reaches a
        /// handler twice, both times with the accepted text. DevExpress raises EditValueChanged
        /// when the value changes.
        /// </summary>
        public event EventHandler EditValueChanged
        {
            add { _textBox.TextChanged += value; }
            remove { _textBox.TextChanged -= value; }
        }

        private bool FitsMask(string text)
        {
            // A numeric mask takes digits only here, whatever EditMask says, so a sign or decimal
            // separator is refused. A DevExpress numeric mask follows its EditMask format, which
            // can allow them.
            if (Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric)
                return text.All(char.IsDigit);
            if (Properties.Mask.MaskType != DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret)
                return true;
            System.Globalization.DateTimeFormatInfo format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            string mask = (Properties.Mask.EditMask == "d" ? format.ShortDatePattern : Properties.Mask.EditMask).Replace("/", format.DateSeparator);
            return text.Length <= mask.Length && text.Select((c, i) => char.IsLetter(mask[i]) ? char.IsDigit(c) : c == mask[i]).All(fits => fits);
        }

        /// <summary>
        /// Whether the text fits its mask (an empty text does where blanks are allowed).
        /// </summary>
        public bool DoValidate()
        {
            if (Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None || (_textBox.Text.Length == 0 && Properties.Mask.IgnoreMaskBlank))
                return true;
            return EditValue != null;
        }

        public void SelectAll()
        {
            _textBox.SelectAll();
        }

        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }
    }

    /// <summary>
    /// The editors the grids open in a cell: a drop-down list of the repository item's choices.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        internal LookUpEdit(RepositoryItemLookUpEdit properties)
        {
            Properties = properties;
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }
    }

    public class ImageComboBoxEdit : ComboBox
    {
        internal ImageComboBoxEdit(RepositoryItemImageComboBox properties)
        {
            Properties = properties;
        }

        public RepositoryItemImageComboBox Properties { get; private set; }
    }

    public class PopupContainerEdit : Control
    {
        private readonly Form _popup;

        internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties)
        {
            Properties = properties;
            _popup = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
        }

        public RepositoryItemPopupContainerEdit Properties { get; private set; }

        /// <summary>
        /// Shows the popup control under the given screen point until it is closed.
        /// </summary>
        internal void ShowPopup(System.Drawing.Point location)
        {
            PopupContainerControl control = Properties.PopupControl;
            control.OwnerEdit = this;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            _popup.ClientSize = control.Size;
            _popup.Controls.Add(control);
            _popup.Location = location;
            // The popup is a modal dialog here, so ShowPopup returns only after ClosePopup or
            // after the form closes. A DevExpress popup opens without blocking its caller.
            _popup.ShowDialog();
        }

        public void ClosePopup()
        {
            _popup.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The content of a popup; hidden until its editor pops it up.
    /// </summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        public PopupContainerEdit OwnerEdit { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Two panels with a splitter between them, side by side or (Horizontal = false) one above the
    /// other.
    /// </summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        private readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
        private ToolTipController _toolTipController;
        private int _splitterPosition;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            _split.Panel1.Controls.Add(Panel1);
            _split.Panel2.Controls.Add(Panel2);
            Controls.Add(_split);
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }

        public bool Horizontal
        {
            get { return _split.Orientation == Orientation.Vertical; }
            set { _split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        /// <summary>
        /// The size of the first panel; it keeps it when the control is resized.
        /// </summary>
        public int SplitterPosition
        {
            get { return _split.SplitterDistance; }
            set
            {
                _splitterPosition = value;
                OnLayout(new LayoutEventArgs(this, null));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int length = _split.Orientation == Orientation.Vertical ? _split.Width : _split.Height;
            if (_splitterPosition > 0 && length > _splitterPosition + _split.SplitterWidth)
            {
                _split.SplitterDistance = _splitterPosition;
                _splitterPosition = 0;
            }
        }

        public ToolTipController ToolTipController
        {
            get { return _toolTipController; }
            set
            {
                _toolTipController = value;
                value.Serve(this);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum NavigatorButtonType
    {
        Append,
        Remove,
    }

    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType buttonType)
        {
            ButtonType = buttonType;
        }

        public NavigatorButtonType ButtonType { get; private set; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button)
        {
            Button = button;
        }

        public NavigatorButton Button { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new DevExpress.XtraScheduler.UI.AppearanceObject();
            LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        }

        public DevExpress.XtraScheduler.UI.AppearanceObject Appearance { get; private set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; private set; }
        public ImageAlignToText ImageAlignToText { get; set; }

        /// <summary>
        /// Default and Horizontal both turn on the Windows Forms AutoSize and both read back as
        /// Horizontal; Vertical and None both turn it off. So a Vertical label here keeps its
        /// height as well as its width, whereas DevExpress grows the height to fit the wrapped
        /// text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; }
            set
            {
                // Vertical: the width stays, the text wraps.
                AutoSize = value == LabelAutoSizeMode.Horizontal || value == LabelAutoSizeMode.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Image != null && Image == null)
                Image = Appearance.Image;
            base.OnPaint(e);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // The list is fixed to DropDownList, so nothing can be typed, and the EditValue
            // setter's text branch is skipped. An EditValue not among the items therefore selects
            // nothing. DevExpress's ComboBoxEdit lets the user type by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public object EditValue
        {
            get { return SelectedItem ?? (Text.Length > 0 ? Text : null); }
            set
            {
                SelectedItem = value;
                if (SelectedItem == null && DropDownStyle != ComboBoxStyle.DropDownList)
                    Text = Convert.ToString(value);
            }
        }

        public RepositoryItemComboBox Properties { get; private set; }

        /// <summary>
        /// An index outside the items selects nothing.
        /// </summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Combo)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public enum ShowDropDown
    {
        SingleClick,
        DoubleClick,
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        /// <summary>
        /// Only the field name and caption are kept here. The width, format, visibility, alignment
        /// and sort arguments are dropped, while DevExpress stores them on the column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString,
            bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DevExpress.Utils.DefaultBoolean allowSort)
            : this(fieldName, caption)
        {
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText)
        {
            EditValue = editValue;
            DisplayText = displayText;
        }

        public object EditValue { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ComboBoxItemCollection
    {
        private readonly ComboBox _comboBox;

        internal ComboBoxItemCollection(ComboBox comboBox)
        {
            _comboBox = comboBox;
        }

        public int Count { get { return _comboBox.Items.Count; } }

        public object this[int index] { get { return _comboBox.Items[index]; } }

        public int Add(object item)
        {
            return _comboBox.Items.Add(item);
        }

        public void AddRange(object[] items)
        {
            _comboBox.Items.AddRange(items);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _comboBox.Items.GetEnumerator();
        }

        public void Clear()
        {
            _comboBox.Items.Clear();
        }
    }
}
