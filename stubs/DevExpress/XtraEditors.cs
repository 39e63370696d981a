// Stand-in for the DevExpress WinForms editors (no registry serves DevExpress): the members that
// PrileLin calls, built on the matching Windows Forms controls.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }

    public class TextEdit : TextBox
    {
        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// A text editor with a button at its right end that raises ButtonClick.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        public ButtonEdit()
        {
            Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24, Cursor = Cursors.Default };
            button.Click += delegate { ButtonClick?.Invoke(this, new ButtonPressedEventArgs()); };
            Controls.Add(button);
        }
    }

    /// <summary>
    /// A drop-down list: setting Text to an item's text selects that item, and to "" or null
    /// leaves no item selected.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public override string Text
        {
            get { return SelectedIndex < 0 ? "" : Items[SelectedIndex].ToString(); }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }
    }

    /// <summary>
    /// Takes its EditValue as a string in any form that DateTime parses, and gives it back as a
    /// DateTime.
    /// </summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditValue
        {
            get { return Value; }
            set
            {
                DateTime date;
                if (DateTime.TryParse(Convert.ToString(value), out date))
                    Value = date;
            }
        }
    }

    /// <summary>
    /// A time of day, shown and given back through Text as a short time.
    /// </summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            ShowUpDown = true;
        }

        public override string Text
        {
            get { return Value.ToShortTimeString(); }
            set { EditValue = value; }
        }
    }

    public class CheckedListBoxControl : CheckedListBox
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
        }

        public int ItemCount
        {
            get { return Items.Count; }
        }

        public object GetItemValue(int index)
        {
            return Items[index];
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
    }
}
