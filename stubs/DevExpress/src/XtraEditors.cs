// Stand-in for DevExpress.XtraEditors: the editors and containers of the DevExpress WinForms
// library, each on the nearest Windows Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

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

    public class SimpleButton : Button
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>
    /// Settings of an editor; the items of a combo box live here.
    /// </summary>
    public class RepositoryItemComboBox : ISupportInitialize
    {
        internal RepositoryItemComboBox(ComboBox comboBox)
        {
            Items = new ComboBoxItemCollection(comboBox);
            Buttons = new EditorButtonCollection();
        }

        public ComboBoxItemCollection Items { get; private set; }
        public EditorButtonCollection Buttons { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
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
        Ellipsis,
        Glyph,
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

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

        public void Clear()
        {
            _comboBox.Items.Clear();
        }
    }
}
