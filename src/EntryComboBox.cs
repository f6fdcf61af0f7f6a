using System.Windows.Forms;

/// <summary>
/// A combo box that switches between a pick-only list and an editable box.
/// </summary>
public class EntryComboBox : ComboBox
{
    public void SetDropDownListMode(bool listOnly)
    {
        DropDownStyle = listOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
    }
}
