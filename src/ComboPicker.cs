using System;
using System.Windows.Forms;

/// <summary>
/// A one-line picker over a list of (text, id) items, used by RecordListControl (category filter),
/// TransactionEditor (locations) and RecordGridView (location filter). The selected index and the
/// id of the selected item are read back by the callers; a user's pick is reported through
/// <see cref="SelectHandler"/> subscribers.
/// </summary>
public class ComboPicker : UserControl
{
    /// <summary>Called with the new index when the user picks an item.</summary>
    public delegate void SelectHandler(int index);

    private sealed class PickerItem
    {
        public readonly string Text;
        public readonly int Id;

        public PickerItem(string text, int id)
        {
            Text = text ?? string.Empty;
            Id = id;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    private readonly ComboBox box;
    private SelectHandler selectHandlers;
    private bool allowFreeText;
    private bool allowSelect = true;

    public ComboPicker()
    {
        box = new ComboBox();
        box.Dock = DockStyle.Fill;
        box.DropDownStyle = ComboBoxStyle.DropDownList;
        box.IntegralHeight = false;
        box.MaxDropDownItems = 20;
        box.SelectionChangeCommitted += new EventHandler(Box_SelectionChangeCommitted);
        box.KeyDown += new KeyEventHandler(Box_KeyDown);
        box.TextChanged += new EventHandler(Box_TextChanged);
        Controls.Add(box);
        Height = 22;
        ApplyAutoComplete();
    }

    /// <summary>
    /// False keeps the picker a closed, list-only choice. True lets the user type a text of his own
    /// (auto-completed against the items) and opens the picker for him: it is shown, brought to the
    /// front, focused and its list dropped down. RecordGridView re-opens its hidden location picker
    /// this way.
    /// </summary>
    public bool AllowFreeText
    {
        get { return allowFreeText; }
        set
        {
            allowFreeText = value;
            box.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            ApplyAutoComplete();
            if (value && box.Items.Count > 0)
            {
                Visible = true;
                BringToFront();
                box.Focus();
                if (box.IsHandleCreated)
                {
                    box.DroppedDown = true;
                }
            }
        }
    }

    /// <summary>
    /// True lets the user pick from the list, with typed text completed to the matching item;
    /// false shows the current choice without letting it be changed.
    /// </summary>
    public bool AllowSelect
    {
        get { return allowSelect; }
        set
        {
            allowSelect = value;
            box.Enabled = value;
            ApplyAutoComplete();
        }
    }

    /// <summary>Removes every item and the selection.</summary>
    public void subClearItems()
    {
        box.Items.Clear();
        box.SelectedIndex = -1;
        box.Text = string.Empty;
    }

    /// <summary>Appends an item with its display text and id.</summary>
    public void subAddItem(string text, int id)
    {
        box.Items.Add(new PickerItem(text, id));
    }

    /// <summary>Number of items in the list.</summary>
    public int itemCount()
    {
        return box.Items.Count;
    }

    /// <summary>Selects the item at index; -1 (or an index outside the list) clears the selection.</summary>
    public void subSetSelectIndex(int index)
    {
        if (index < 0 || index >= box.Items.Count)
        {
            box.SelectedIndex = -1;
            if (box.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                box.Text = string.Empty;
            }
            return;
        }
        box.SelectedIndex = index;
    }

    /// <summary>Index of the selected item, -1 when none is selected.</summary>
    public int dwnListGetValue()
    {
        return SelectedItemIndex();
    }

    /// <summary>Id of the selected item, -1 when none is selected.</summary>
    public int dwnListGetId()
    {
        int index = SelectedItemIndex();
        if (index < 0)
        {
            return -1;
        }
        return ((PickerItem)box.Items[index]).Id;
    }

    /// <summary>Adds a subscriber that is told the new index whenever the user picks an item.</summary>
    public void AddSelectionHandler(SelectHandler handler)
    {
        selectHandlers = (SelectHandler)Delegate.Combine(selectHandlers, handler);
    }

    /// <summary>The text of the selected item, or the text the user typed.</summary>
    public override string Text
    {
        get { return box.Text; }
        set { box.Text = value; }
    }

    private int SelectedItemIndex()
    {
        int index = box.SelectedIndex;
        if (index < 0 && allowFreeText)
        {
            // A typed text that equals an item's text counts as choosing that item.
            string typed = box.Text.Trim();
            for (int i = 0; i < box.Items.Count; i++)
            {
                if (string.Equals(box.Items[i].ToString().Trim(), typed, StringComparison.CurrentCultureIgnoreCase))
                {
                    return i;
                }
            }
        }
        return index;
    }

    private void ApplyAutoComplete()
    {
        if (allowSelect && box.DropDownStyle == ComboBoxStyle.DropDown)
        {
            box.AutoCompleteSource = AutoCompleteSource.ListItems;
            box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }
        else
        {
            box.AutoCompleteMode = AutoCompleteMode.None;
        }
    }

    private void RaiseSelected()
    {
        SelectHandler handlers = selectHandlers;
        if (handlers != null)
        {
            handlers(SelectedItemIndex());
        }
    }

    private void Box_SelectionChangeCommitted(object sender, EventArgs e)
    {
        RaiseSelected();
    }

    private void Box_KeyDown(object sender, KeyEventArgs e)
    {
        // Enter in the free-text box commits the typed (auto-completed) text as the choice.
        if (e.KeyCode == Keys.Enter && allowFreeText)
        {
            int index = SelectedItemIndex();
            if (index > -1 && box.SelectedIndex != index)
            {
                box.SelectedIndex = index;
            }
            RaiseSelected();
            e.Handled = true;
        }
    }

    private void Box_TextChanged(object sender, EventArgs e)
    {
        OnTextChanged(e);
    }
}
