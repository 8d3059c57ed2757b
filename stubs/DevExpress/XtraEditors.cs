// Stand-in for the DevExpress WinForms suite: the editors, buttons, panels and validation that
// SDApp's forms call, built on System.Windows.Forms. Not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>The Properties of an editor; the designer brackets its settings with BeginInit/EndInit.</summary>
    public class EditProperties : ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A text box; its Text and EditValue are the box's text.</summary>
    public class TextEdit : UserControl
    {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill };

        public TextEdit()
        {
            Controls.Add(textBox);
        }

        public EditProperties Properties { get; } = new EditProperties();

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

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
            textBox.Multiline = true;
        }

        public bool UseOptimizedRendering { get; set; }
    }

    public class ButtonEditProperties : EditProperties
    {
        public ButtonEditProperties(ButtonEdit owner)
        {
            Buttons = new EditorButtonCollection(owner);
        }

        public EditorButtonCollection Buttons { get; }
    }

    /// <summary>A text box with a button at its right end for each EditorButton.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            Properties = new ButtonEditProperties(this);
        }

        public new ButtonEditProperties Properties { get; }

        public event ButtonPressedEventHandler ButtonClick;

        internal void AddButton()
        {
            Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 22, Font = new Font(FontFamily.GenericSansSerif, 6f) };
            // Every button raises ButtonClick with empty event arguments, unlike DevExpress, whose
            // arguments name the button that was pressed.
            button.Click += (sender, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
            Controls.Add(button);
        }
    }

    public class CheckEditProperties : EditProperties
    {
        private readonly CheckEdit owner;

        public CheckEditProperties(CheckEdit owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new CheckEditProperties(this);
        }

        public CheckEditProperties Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }

    public class ProgressBarProperties : EditProperties
    {
        private readonly ProgressBarControl owner;

        public ProgressBarProperties(ProgressBarControl owner)
        {
            this.owner = owner;
        }

        public int Maximum
        {
            get { return owner.Maximum; }
            set { owner.Maximum = value; }
        }

        /// <summary>
        /// Only stored: no text is drawn on the bar, unlike DevExpress, which shows the position on
        /// the bar when ShowTitle is set.
        /// </summary>
        public bool ShowTitle { get; set; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new ProgressBarProperties(this);
        }

        public ProgressBarProperties Properties { get; }

        public bool ShowProgressInTaskBar { get; set; }

        /// <summary>The position; a value past either end stops at that end.</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); }
        }
    }

    /// <summary>The ButtonEdit's buttons: each one added shows as a button inside the editor.</summary>
    public class EditorButtonCollection
    {
        private readonly ButtonEdit owner;

        public EditorButtonCollection(ButtonEdit owner)
        {
            this.owner = owner;
        }

        public void AddRange(EditorButton[] buttons)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                owner.AddButton();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator
    {
        IsNotBlank
    }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }

        public string ErrorText { get; set; }
    }

    /// <summary>Checks each ruled editor; a blank one fails and shows the rule's ErrorText beside it.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ConditionValidationRule> rules = new Dictionary<Control, ConditionValidationRule>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
        }

        public void SetValidationRule(Control control, ConditionValidationRule rule)
        {
            rules[control] = rule;
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ConditionValidationRule> pair in rules)
            {
                bool blank = string.IsNullOrWhiteSpace(pair.Key.Text);
                errorProvider.SetError(pair.Key, blank ? pair.Value.ErrorText : "");
                valid &= !blank;
            }
            return valid;
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars
{
    public class FormAssistant : Component
    {
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        False
    }
}
