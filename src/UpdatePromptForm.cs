/*
 * Asks the user to confirm a download, showing the file name and its size in kilobytes. OK and
 * Cancel carry DialogResult values, so a caller using ShowDialog gets the answer without any click
 * handler here. The link label opens a page for the file on a separate thread. Drag handlers move
 * the borderless window, and hover handlers swap button images and play clickSound.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Media;

/// <summary>
/// Confirm form for downloading a new file
/// </summary>
public sealed class UpdatePromptForm : Form
{
    #region Fields

    private IContainer components;
    private Button titleButton;
    private Label lbFileName;
    private LinkLabel lbEvroviaWebSite;
    private Button okButton;
    private Button cancelButton;
    private Label lbFileLength;
    private SoundPlayer clickSound;
    private bool isMouseDown;
    private Point mouseDownPoint;
    /// <summary>
    /// Set only by the two-argument constructor and appended to the page link after '#'. It stays
    /// empty with the parameterless constructor.
    /// </summary>
    private string fileName = string.Empty;

    #endregion Fields

    #region Constructor

    public UpdatePromptForm()
    {
        InitializeComponent();
        this.Icon = AppResources.Icon;
        clickSound = new SoundPlayer(AppResources.Button_On);
        ApplyTheme();
    }

    public UpdatePromptForm(string name, int fileSizeByte)
    {
        InitializeComponent();            
        // The label's designer text serves as a format string whose {0} receives the name.
        lbFileName.Text = string.Format(lbFileName.Text, name);
        // The byte count is divided by 1024 as a double and passed to Math.Round, which rounds
        // halves to even by default. So 1536 bytes gives 1.5 and shows 2, 2560 gives 2.5 and also
        // shows 2, and 700 gives about 0.68 and shows 1.
        lbFileLength.Text = string.Format(lbFileLength.Text, Math.Round((fileSizeByte / (double)1024)));
        // Both constructors create the sound that the OK and Cancel hover handlers play.
        clickSound = new SoundPlayer(AppResources.Button_On);
        fileName = name;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdatePromptForm));
        this.titleButton = new Button();
        this.lbFileName = new Label();
        this.lbEvroviaWebSite = new LinkLabel();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.lbFileLength = new Label();
        this.SuspendLayout();
        // 
        // titleButton
        // 
        this.titleButton.BackgroundImage = AppResources.TitleBar;
        this.titleButton.Dock = DockStyle.Top;
        this.titleButton.FlatAppearance.BorderSize = 0;
        this.titleButton.FlatStyle = FlatStyle.Flat;
        this.titleButton.Location = new Point(0, 0);
        this.titleButton.Name = StringTable.Get(-1820153943);
        this.titleButton.Size = new Size(234, 27);
        this.titleButton.TabIndex = 0;
        this.titleButton.UseVisualStyleBackColor = true;
        this.titleButton.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.titleButton.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.titleButton.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        // 
        // lbFileName
        // 
        this.lbFileName.AutoSize = true;
        this.lbFileName.BackColor = Color.Transparent;
        this.lbFileName.Font = new Font(StringTable.Get(-1820171050), 8.25F);
        this.lbFileName.ForeColor = Color.FromArgb(0, 185, 0);
        this.lbFileName.Location = new Point(12, 42);
        this.lbFileName.Name = StringTable.Get(-1820153926);
        this.lbFileName.Size = new Size(191, 32);
        this.lbFileName.TabIndex = 1;
        this.lbFileName.Text = StringTable.Get(-1820153970);
        this.lbFileName.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.lbFileName.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.lbFileName.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        // 
        // lbEvroviaWebSite
        // 
        this.lbEvroviaWebSite.AutoSize = true;
        this.lbEvroviaWebSite.BackColor = Color.Transparent;
        this.lbEvroviaWebSite.Font = new Font(StringTable.Get(-1820171050), 8.25F);
        this.lbEvroviaWebSite.ForeColor = Color.Goldenrod;
        this.lbEvroviaWebSite.LinkColor = Color.Goldenrod;
        this.lbEvroviaWebSite.Location = new Point(12, 85);
        this.lbEvroviaWebSite.Name = StringTable.Get(-1820153899);
        this.lbEvroviaWebSite.Size = new Size(165, 16);
        this.lbEvroviaWebSite.TabIndex = 2;
        this.lbEvroviaWebSite.TabStop = true;
        this.lbEvroviaWebSite.Text = StringTable.Get(-1820154069);
        this.lbEvroviaWebSite.VisitedLinkColor = Color.Red;
        this.lbEvroviaWebSite.MouseClick += new MouseEventHandler(this.lbEvroviaWebSite_MouseClick);
        this.lbEvroviaWebSite.MouseEnter += new EventHandler(this.lbEvroviaWebSite_MouseEnter);
        this.lbEvroviaWebSite.MouseLeave += new EventHandler(this.lbEvroviaWebSite_MouseLeave);
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.okButton.BackgroundImage = (Image)resources.GetObject(StringTable.Get(-1820154099));
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.FlatAppearance.BorderSize = 0;
        this.okButton.FlatStyle = FlatStyle.Flat;
        this.okButton.ForeColor = Color.LimeGreen;
        this.okButton.Location = new Point(13, 143);
        this.okButton.Name = StringTable.Get(-1820154003);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 3;
        this.okButton.Text = StringTable.Get(-1820167063);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.MouseEnter += new EventHandler(this.okButton_MouseEnter);
        this.okButton.MouseLeave += new EventHandler(this.okButton_MouseLeave);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.cancelButton.BackgroundImage = (Image)resources.GetObject(StringTable.Get(-1820153987));
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.FlatAppearance.BorderSize = 0;
        this.cancelButton.FlatStyle = FlatStyle.Flat;
        this.cancelButton.ForeColor = Color.LimeGreen;
        this.cancelButton.Location = new Point(147, 143);
        this.cancelButton.Name = StringTable.Get(-1820154017);
        this.cancelButton.Size = new Size(75, 23);
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = StringTable.Get(-1820167049);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.MouseEnter += new EventHandler(this.cancelButton_MouseEnter);
        this.cancelButton.MouseLeave += new EventHandler(this.cancelButton_MouseLeave);
        // 
        // lbFileLength
        // 
        this.lbFileLength.AutoSize = true;
        this.lbFileLength.BackColor = Color.Transparent;
        this.lbFileLength.Font = new Font(StringTable.Get(-1820171050), 8.25F);
        this.lbFileLength.ForeColor = Color.FromArgb(0, 185, 0);
        this.lbFileLength.Location = new Point(12, 112);
        this.lbFileLength.Name = StringTable.Get(-1820154199);
        this.lbFileLength.Size = new Size(151, 16);
        this.lbFileLength.TabIndex = 5;
        this.lbFileLength.Text = StringTable.Get(-1820154179);
        // 
        // UpdatePromptForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = AppResources.Background;
        this.ClientSize = new Size(234, 178);
        this.Controls.Add(this.lbFileLength);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.lbEvroviaWebSite);
        this.Controls.Add(this.lbFileName);
        this.Controls.Add(this.titleButton);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Icon = (Icon)resources.GetObject(StringTable.Get(-1820165187));
        this.Name = StringTable.Get(-1820154142);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-1820154124);
        this.MouseDown += new MouseEventHandler(this.Form_MouseDown);
        this.MouseMove += new MouseEventHandler(this.Form_MouseMove);
        this.MouseUp += new MouseEventHandler(this.Form_MouseUp);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region Methods

    private void lbEvroviaWebSite_MouseClick(object sender, MouseEventArgs e)
    {
        // The page opens on a new thread, so the click handler returns at once instead of waiting
        // on Process.Start.
        Thread thread = new Thread(new ThreadStart(OpenWebSite));
        thread.Start();
    }

    private void lbEvroviaWebSite_MouseEnter(object sender, EventArgs e)
    {
        // Hover switches the link to purple, and the leave handler puts Goldenrod back.
        this.lbEvroviaWebSite.LinkColor = Color.Purple;
        this.lbEvroviaWebSite.VisitedLinkColor = Color.Red;
    }

    private void lbEvroviaWebSite_MouseLeave(object sender, EventArgs e)
    {
        this.lbEvroviaWebSite.LinkColor = Color.Goldenrod;
    }

    private void okButton_MouseEnter(object sender, EventArgs e)
    {
        this.okButton.BackgroundImage = AppResources.BGR_Button_On_Image;
        this.okButton.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }
    private void okButton_MouseLeave(object sender, EventArgs e)
    {
        this.okButton.BackgroundImage = AppResources.BGR_Button_Off_Image;
        this.okButton.ForeColor = AppPaths.ButtonTextColor;
    }

    private void cancelButton_MouseEnter(object sender, EventArgs e)
    {
        this.cancelButton.BackgroundImage = AppResources.BGR_Button_On_Image;
        this.cancelButton.ForeColor = AppPaths.SelectedTextColor;
        clickSound.Play();
    }
    private void cancelButton_MouseLeave(object sender, EventArgs e)
    {
        this.cancelButton.BackgroundImage = AppResources.BGR_Button_Off_Image;
        this.cancelButton.ForeColor = AppPaths.ButtonTextColor;
    }

    private void Form_MouseDown(object sender, MouseEventArgs e)
    {
        isMouseDown = true;
        // Same drag scheme as the title bar: the press point is stored in the pressed control's
        // coordinates, and each move shifts Location by the offset from it.
        mouseDownPoint = new Point(e.X, e.Y);
    }

    private void Form_MouseMove(object sender, MouseEventArgs e)
    {
        if (isMouseDown)
        {
            Point p = Location;
            p.X += e.X - mouseDownPoint.X;
            p.Y += e.Y - mouseDownPoint.Y;
            Location = p;
        }
    }

    private void Form_MouseUp(object sender, MouseEventArgs e)
    {
        if (isMouseDown)
            isMouseDown = false;
    }
    /// <summary>
    /// Only the labels and buttons are recoloured. The link label keeps its own colours from the
    /// designer code and its hover handlers.
    /// </summary>
    private void ApplyTheme()
    {
        lbFileName.ForeColor = AppPaths.TextColor;
        lbFileLength.ForeColor = AppPaths.TextColor;
        okButton.ForeColor = AppPaths.ButtonTextColor;
        cancelButton.ForeColor = AppPaths.ButtonTextColor;
    }

    #endregion Methods

    #region InternalMethods

    private void OpenWebSite()
    {
        // Process.Start passes this string to the shell's default handler, with fileName appended
        // after '#' as it stands.
        System.Diagnostics.Process.Start(@"http://www.vendor-site.example/#" + fileName);
    }

    #endregion InternalMethods
}
