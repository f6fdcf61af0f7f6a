/*
 * Lists the sessions in AppPaths.Sessions so the user can reorder them, and on OK writes the new
 * order back into AppPaths.SessionIndexList as indices into Sessions. Form_Load fills the list in
 * the stored order when SessionIndexList holds one index per session, and otherwise in Sessions'
 * own order. Up and Down swap neighbouring items, and OK maps each item's text back to an index.
 * Cancel, and Esc through CancelButton, close without touching SessionIndexList. The borderless
 * window is dragged by the title bar, the labels and the form body through shared mouse handlers
 * whose state lives in isMouseDown and mouseDownPoint.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

/// <summary>
/// Changes the order of the sessions
/// </summary>
public sealed class ReorderForm : Form
{
    #region Fields

    private IContainer components;
    private ListBox listBox;
    private Label sessions;
    private Button up;
    private Button down;
    private Button ok;
    private Button cancel;
    private Button titleButton;
    private Label caption;
    private SoundPlayer clickSound;
    /// <summary>
    /// Set by a press on the form or on a drag-enabled control, and cleared on release. Moves are
    /// ignored while it is false.
    /// </summary>
    private bool isMouseDown;
    /// <summary>
    /// Press position relative to the control that took the press. Each move shifts the form by the
    /// cursor's offset from this point.
    /// </summary>
    private Point mouseDownPoint;

    #endregion Fields

    #region Constructor

    public ReorderForm()
    {
        InitializeComponent();
        this.Icon = AppResources.Icon;
        // ApplyTheme runs after InitializeComponent, so the AppPaths colours replace the fixed
        // greens the designer code sets.
        ApplyTheme();
    }

    #endregion Constructor

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReorderForm));
        this.listBox = new ListBox();
        this.sessions = new Label();
        this.up = new Button();
        this.down = new Button();
        this.ok = new Button();
        this.cancel = new Button();
        this.titleButton = new Button();
        this.caption = new Label();
        this.SuspendLayout();
        // 
        // listBox
        // 
        this.listBox.BackColor = Color.Black;
        this.listBox.BorderStyle = BorderStyle.FixedSingle;
        this.listBox.ForeColor = Color.Lime;
        this.listBox.FormattingEnabled = true;
        this.listBox.Location = new Point(30, 102);
        this.listBox.Name = StringTable.Get(-1820154160);
        this.listBox.Size = new Size(235, 80);
        this.listBox.TabIndex = 0;
        // 
        // sessions
        // 
        this.sessions.AutoSize = true;
        this.sessions.BackColor = Color.Transparent;
        this.sessions.Font = new Font(StringTable.Get(-1820171050), 8.25F);
        this.sessions.ForeColor = Color.FromArgb(0, 185, 0);
        this.sessions.Location = new Point(27, 56);
        this.sessions.Name = StringTable.Get(-1820154335);
        this.sessions.Size = new Size(356, 32);
        this.sessions.TabIndex = 1;
        this.sessions.Text = StringTable.Get(-1820154318);
        this.sessions.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.sessions.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.sessions.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        // 
        // up
        // 
        this.up.BackColor = Color.Black;
        this.up.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.up.FlatAppearance.BorderSize = 0;
        this.up.FlatStyle = FlatStyle.Flat;
        this.up.ForeColor = Color.FromArgb(0, 185, 0);
        this.up.Location = new Point(278, 120);
        this.up.Name = StringTable.Get(-1820154441);
        this.up.Size = new Size(97, 23);
        this.up.TabIndex = 2;
        this.up.Text = StringTable.Get(-1820154489);
        this.up.UseVisualStyleBackColor = false;
        this.up.Click += new EventHandler(this.up_Click);
        this.up.MouseEnter += new EventHandler(this.up_MouseEnter);
        this.up.MouseLeave += new EventHandler(this.up_MouseLeave);
        // 
        // down
        // 
        this.down.BackColor = Color.Black;
        this.down.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.down.FlatAppearance.BorderSize = 0;
        this.down.FlatStyle = FlatStyle.Flat;
        this.down.ForeColor = Color.FromArgb(0, 185, 0);
        this.down.Location = new Point(278, 149);
        this.down.Name = StringTable.Get(-1820154479);
        this.down.Size = new Size(97, 23);
        this.down.TabIndex = 3;
        this.down.Text = StringTable.Get(-1820154393);
        this.down.UseVisualStyleBackColor = false;
        this.down.Click += new EventHandler(this.down_Click);
        this.down.MouseEnter += new EventHandler(this.down_MouseEnter);
        this.down.MouseLeave += new EventHandler(this.down_MouseLeave);
        // 
        // ok
        // 
        this.ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.ok.BackColor = Color.Black;
        this.ok.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.ok.FlatAppearance.BorderSize = 0;
        this.ok.FlatStyle = FlatStyle.Flat;
        this.ok.ForeColor = Color.FromArgb(0, 185, 0);
        this.ok.Location = new Point(12, 207);
        this.ok.Name = StringTable.Get(-1820169528);
        this.ok.Size = new Size(97, 23);
        this.ok.TabIndex = 4;
        this.ok.Text = StringTable.Get(-1820165194);
        this.ok.UseVisualStyleBackColor = false;
        this.ok.Click += new EventHandler(this.ok_Click);
        this.ok.MouseEnter += new EventHandler(this.ok_MouseEnter);
        this.ok.MouseLeave += new EventHandler(this.ok_MouseLeave);
        // 
        // cancel
        // 
        this.cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.cancel.BackColor = Color.Black;
        this.cancel.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.cancel.DialogResult = DialogResult.Cancel;
        this.cancel.FlatAppearance.BorderSize = 0;
        this.cancel.FlatStyle = FlatStyle.Flat;
        this.cancel.ForeColor = Color.FromArgb(0, 185, 0);
        this.cancel.Location = new Point(276, 207);
        this.cancel.Name = StringTable.Get(-1820196063);
        this.cancel.Size = new Size(97, 23);
        this.cancel.TabIndex = 5;
        this.cancel.Text = StringTable.Get(-1820196047);
        this.cancel.UseVisualStyleBackColor = false;
        this.cancel.Click += new EventHandler(this.cancel_Click);
        this.cancel.MouseEnter += new EventHandler(this.cancel_MouseEnter);
        this.cancel.MouseLeave += new EventHandler(this.cancel_MouseLeave);
        // 
        // titleButton
        // 
        this.titleButton.BackgroundImage = AppResources.TitleBar_Wide;
        this.titleButton.FlatAppearance.BorderSize = 0;
        this.titleButton.FlatStyle = FlatStyle.Flat;
        this.titleButton.Location = new Point(0, 0);
        this.titleButton.Name = StringTable.Get(-1820153943);
        this.titleButton.Size = new Size(383, 27);
        this.titleButton.TabIndex = 6;
        this.titleButton.UseVisualStyleBackColor = true;
        this.titleButton.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.titleButton.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.titleButton.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        // 
        // caption
        // 
        this.caption.AutoSize = true;
        this.caption.BackColor = Color.Transparent;
        this.caption.Location = new Point(12, 34);
        this.caption.Name = StringTable.Get(-1820154377);
        this.caption.Size = new Size(45, 13);
        this.caption.TabIndex = 7;
        this.caption.Text = StringTable.Get(-1820175075);
        this.caption.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.caption.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.caption.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        // 
        // ReorderForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.Black;
        this.BackgroundImage = AppResources.Background;
        this.CancelButton = this.cancel;
        this.ClientSize = new Size(385, 242);
        this.ControlBox = false;
        this.Controls.Add(this.caption);
        this.Controls.Add(this.titleButton);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.ok);
        this.Controls.Add(this.down);
        this.Controls.Add(this.up);
        this.Controls.Add(this.sessions);
        this.Controls.Add(this.listBox);
        this.ForeColor = Color.FromArgb(0, 185, 0);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(-1820165187));
        this.Name = StringTable.Get(-1820154418);
        this.ShowInTaskbar = false;
        this.Text = StringTable.Get(-1820154588);
        this.Load += new EventHandler(this.Form_Load);
        this.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region Methods

    private void Form_Load(object sender, EventArgs e)
    {
        //Initialize listbox
        this.listBox.Items.Clear();
        // The hover handlers play this sound, so it must exist before any button is entered.
        this.clickSound = new SoundPlayer(AppResources.Button_On);
        for (int i = 0; i < AppPaths.Sessions.Count; i++)
        {
            // The stored order is used only when its count equals Sessions.Count. For example,
            // with 3 sessions and SessionIndexList [2, 0, 1] the list shows sessions 2, 0, 1. With
            // a list of any other length it shows 0, 1, 2.
            if (AppPaths.SessionIndexList.Count == AppPaths.Sessions.Count)
            {
                int index = AppPaths.SessionIndexList[i];
                // Each item reads "Title (Type)". The OK handler matches this text to find the
                // session.
                this.listBox.Items.Add(ItemText(AppPaths.Sessions[index]));
            }
            else
            {
                this.listBox.Items.Add(ItemText(AppPaths.Sessions[i]));
            }
        }
    }

    /// <summary>
    /// The list text of a session, "Title (Type)": Form_Load lists it and the OK handler matches it.
    /// </summary>
    private static string ItemText(SessionEntry session)
    {
        return session.Title + " (" + session.Type + ")";
    }

    /// <summary>
    /// Only text colours change here. Background images stay as the designer set them, and the
    /// hover handlers later switch text between SelectedTextColor and ButtonTextColor.
    /// </summary>
    private void ApplyTheme()
    {
        ok.ForeColor = AppPaths.ButtonTextColor;
        up.ForeColor = AppPaths.ButtonTextColor;
        down.ForeColor = AppPaths.ButtonTextColor;
        cancel.ForeColor = AppPaths.ButtonTextColor;
        sessions.ForeColor = AppPaths.TextColor;
        caption.ForeColor = AppPaths.TextColor;
        this.listBox.ForeColor = AppPaths.ListBoxColor;
    }
    /// <summary>
    /// Each enter handler swaps in the lit image, sets the selected text colour and plays
    /// clickSound. The matching leave handler restores the unlit image and ButtonTextColor.
    /// </summary>
    private void up_MouseEnter(object sender, EventArgs e)
    {
        this.up.BackgroundImage = AppResources.BGR_Wide_Button_On_Image;
        this.up.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }

    private void up_MouseLeave(object sender, EventArgs e)
    {
        this.up.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.up.ForeColor = AppPaths.ButtonTextColor;
    }

    private void down_MouseEnter(object sender, EventArgs e)
    {
        this.down.BackgroundImage = AppResources.BGR_Wide_Button_On_Image;
        this.down.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }

    private void down_MouseLeave(object sender, EventArgs e)
    {
        this.down.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.down.ForeColor = AppPaths.ButtonTextColor;
    }

    private void ok_MouseEnter(object sender, EventArgs e)
    {
        this.ok.BackgroundImage = AppResources.BGR_Wide_Button_On_Image;
        this.ok.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }

    private void ok_MouseLeave(object sender, EventArgs e)
    {
        this.ok.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.ok.ForeColor = AppPaths.ButtonTextColor;
    }

    private void cancel_MouseEnter(object sender, EventArgs e)
    {
        this.cancel.BackgroundImage = AppResources.BGR_Wide_Button_On_Image;
        this.cancel.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }

    private void cancel_MouseLeave(object sender, EventArgs e)
    {
        this.cancel.BackgroundImage = AppResources.BGR_Wide_Button_Off_Image;
        this.cancel.ForeColor = AppPaths.ButtonTextColor;
    }

    private void ok_Click(object sender, EventArgs e)
    {
        // The list is rebuilt from scratch, so the Contains check below only sees indices claimed
        // by earlier items. An item that matches no session adds nothing, which leaves the list
        // shorter than Sessions; Form_Load then ignores it.
        AppPaths.SessionIndexList.Clear();

        for (int i = 0; i < this.listBox.Items.Count; i++)
        {
            string item = this.listBox.Items[i].ToString();
            for (int j = 0; j < AppPaths.Sessions.Count; j++)
            {
                // The item matches the session it was listed for, by the whole "Title (Type)" text
                // that Form_Load writes, so a title may hold '(' and sessions that share a title
                // are told apart by type. Each index is added once.
                if (item == ItemText(AppPaths.Sessions[j]) && !AppPaths.SessionIndexList.Contains(j))
                {
                    AppPaths.SessionIndexList.Add(j);
                    // Stopping at the first unused match gives each item exactly one index. For
                    // example, if sessions 0 and 3 both read "News (Radio)", the first such item
                    // gets 0 and the second gets 3.
                    break;
                }
            }
        }
        this.Close();
    }

    private void cancel_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void up_Click(object sender, EventArgs e)
    {
        // Needs a selection below the top item. SelectedIndex is -1 when nothing is selected,
        // which also fails this test.
        if (listBox.Items.Count > 1 && listBox.SelectedIndex > 0)
        {
            // The copy keeps the old neighbour, because the first assignment below overwrites its
            // slot. Example: for [A, B, C] with C selected, Items[1] = C gives [A, C, C], then
            // Items[2] = snapshot[1] = B gives [A, C, B], and the selection moves to 1.
            ListBox.ObjectCollection snapshot = new ListBox.ObjectCollection(new ListBox());
            for (int i = 0; i < this.listBox.Items.Count; i++)
            {
                snapshot.Add(this.listBox.Items[i]);
            }
            listBox.Items[listBox.SelectedIndex - 1] = listBox.Items[listBox.SelectedIndex];
            listBox.Items[listBox.SelectedIndex] = snapshot[listBox.SelectedIndex - 1];
            listBox.SelectedIndex = listBox.SelectedIndex - 1;
        }
    }

    private void down_Click(object sender, EventArgs e)
    {
        // The mirror of Up: the selection must exist and not be the last item. The snapshot then
        // restores the lower neighbour into the old slot.
        if (listBox.Items.Count > 1 && listBox.SelectedIndex >= 0 && listBox.SelectedIndex < listBox.Items.Count - 1)
        {
            ListBox.ObjectCollection snapshot = new ListBox.ObjectCollection(new ListBox());
            for (int i = 0; i < this.listBox.Items.Count; i++)
            {
                snapshot.Add(this.listBox.Items[i]);
            }
            listBox.Items[listBox.SelectedIndex + 1] = listBox.Items[listBox.SelectedIndex];
            listBox.Items[listBox.SelectedIndex] = snapshot[listBox.SelectedIndex + 1];
            listBox.SelectedIndex = listBox.SelectedIndex + 1;
        }
    }

    private void Form_MouseDown(object sender, MouseEventArgs e)
    {
        isMouseDown = true;
        mouseDownPoint = new Point(e.X, e.Y);
    }

    private void Form_MouseMove(object sender, MouseEventArgs e)
    {
        if (isMouseDown)
        {
            Point p = Location;
            // Example: a press at (10, 5) on the title bar and a move to (14, 8) shift the form 4
            // right and 3 down. The control moves with the form, so the cursor is back near (10,
            // 5) relative to it, and the next move again yields only the new offset.
            p.X += e.X - mouseDownPoint.X;
            p.Y += e.Y - mouseDownPoint.Y;
            Location = p;
        }
    }

    private void Form_MouseUp(object sender, MouseEventArgs e)
    {
        if (this.isMouseDown)
            isMouseDown = false;
    }

    #endregion Methods

}
