// Stand-in for the editors of DevExpress WinForms v22.2 (XtraEditors, Utils, Controls, Repository):
// only the members that OgrenciTakip calls, each a plain Windows Forms control doing the same work.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is ignored in this stub; the DevExpress KeyShortcut keeps it as its Key.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class SerializableAppearanceObject { }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private readonly Control owner;
        internal TextOptions(Control owner) { this.owner = owner; }

        public HorzAlignment HAlignment
        {
            set
            {
                if (owner is Label label)
                    label.TextAlign = value == HorzAlignment.Center ? ContentAlignment.MiddleCenter
                        : value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    /// <summary>Colors and font go straight to the control that owns them.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
            TextOptions = new TextOptions(owner);
        }

        public Color BackColor { set => owner.BackColor = value; }
        public Color ForeColor { set => owner.ForeColor = value; }
        public Font Font { set => owner.Font = value; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftCenter }

    public class XtraForm : Form { }

    /// <summary>The image of a label or a button.</summary>
    public class ControlImageOptions
    {
        private readonly Control owner;
        internal ControlImageOptions(Control owner) { this.owner = owner; }

        public Image Image
        {
            set
            {
                if (owner is Label label) label.Image = value;
                else ((ButtonBase)owner).Image = value;
            }
        }
        public ContentAlignment Alignment { set => ((Label)owner).ImageAlign = value; }
        public ImageAlignToText ImageToTextAlignment
        {
            set => ((ButtonBase)owner).TextImageRelation =
                value == ImageAlignToText.LeftCenter ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
            ImageOptions = new ControlImageOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public ControlImageOptions ImageOptions { get; }
        public LabelAutoSizeMode AutoSizeMode { set => AutoSize = value != LabelAutoSizeMode.None; }
        public ImageAlignToText ImageAlignToText { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { ImageOptions = new ControlImageOptions(this); }
        public ControlImageOptions ImageOptions { get; }
    }

    public class CheckEdit : CheckBox { }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            // This stub always makes a drop-down list that takes no typed text, while the
            // DevExpress ComboBoxEdit lets the user type by default.
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
        public object EditValue
        {
            get => SelectedItem;
            // A value not in Items gives index -1, that is no selection, while the DevExpress
            // ComboBoxEdit keeps any EditValue it is given.
            set => SelectedIndex = value == null ? -1 : Items.IndexOf(value);
        }
    }

    /// <summary>One radio button a line for each item, in the order of the items.</summary>
    public class RadioGroup : Panel
    {
        public RadioGroup() { Properties = new RepositoryItemRadioGroup(this); }

        public RepositoryItemRadioGroup Properties { get; }
        public int SelectedIndex
        {
            get => Controls.OfType<RadioButton>().ToList().FindIndex(r => r.Checked);
            set => ((RadioButton)Controls[value]).Checked = true;
        }

        internal void AddItem(RadioGroupItem item) =>
            Controls.Add(new RadioButton { Text = item.Description, AutoSize = true, Location = new Point(8, 4 + Controls.Count * 22) });
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Glyph }
    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
    }

    public class EditorButton
    {
        /// <summary>
        /// Both constructors ignore every argument, so no kind, caption, image or shortcut is kept;
        /// the DevExpress EditorButton stores them as its properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor) { }
    }

    public class RadioGroupItem
    {
        /// <summary>
        /// The value is dropped and only the description is kept; the DevExpress RadioGroupItem
        /// keeps it as Value.
        /// </summary>
        public RadioGroupItem(object value, string description) { Description = description; }
        public string Description { get; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        private readonly RadioGroup owner;
        internal RadioGroupItemCollection(RadioGroup owner) { this.owner = owner; }

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            owner.AddItem(item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    /// <summary>In a grid column it is a button column; a click selects the row, then raises Click.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
        public event EventHandler Click;
        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        internal RepositoryItemComboBox(ComboBox owner)
        {
            Items = owner.Items;
            Appearance = new AppearanceObject(owner);
        }

        public ComboBox.ObjectCollection Items { get; }
        public AppearanceObject Appearance { get; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        internal RepositoryItemRadioGroup(RadioGroup owner) { Items = new RadioGroupItemCollection(owner); }
        public RadioGroupItemCollection Items { get; }
    }
}
