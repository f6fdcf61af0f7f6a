/*
 * Drives a skirmish setup window: the user picks a map category and a map, fills up to eight
 * player rows with side, colour, start and team, adds AI players in the rows below the humans,
 * sets options, and launches the game. The constructor seeds humanPlayers with one entry and fills
 * the map list. LoadMapList keeps mapPaths and mapAuthors parallel to the list box so
 * MapSelectionChanged can index them. Every change to a player control goes through
 * PlayerSettingChanged, which reads the rows into humanPlayers and aiPlayers and then lets
 * RefreshPlayerControls write them back, with allowPlayerUpdate blocking re-entry. StartGame
 * checks the map by MD5, resolves random choices, writes the spawn files, starts the game and
 * blocks until it exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

/// <summary>
/// Skirmish setup form.
/// </summary>
public sealed class MainForm2 : Form
{
    /// <summary>
    /// Only this container is disposed explicitly in Dispose; child controls go through
    /// base.Dispose.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Holds the eight player rows; each row is a name box plus side, colour, start and team boxes
    /// at the same Y position.
    /// </summary>
    private Panel panelPlayers;
    private ComboBox cmbTeam1;
    private ComboBox cmbColor1;
    private ComboBox cmbSide1;
    /// <summary>
    /// Start boxes for rows 8 down to 1; item 0 is the entry these lists share with the colour and
    /// side boxes, stored as 0 and later replaced by AssignRandomSelections.
    /// </summary>
    private ComboBox cmbStart8;
    private ComboBox cmbStart7;
    private ComboBox cmbStart6;
    private ComboBox cmbStart5;
    private ComboBox cmbStart4;
    private ComboBox cmbStart3;
    private ComboBox cmbStart2;
    private ComboBox cmbStart1;
    private Label lblStart;
    private Label lblTeam;
    private Label lblColor;
    private Label lblSide;
    private Label lblPlayer;
    /// <summary>
    /// Team boxes; index 0 means no team, and only indexes 1 to 4 put a player into a team in the
    /// spawn file.
    /// </summary>
    private ComboBox cmbTeam8;
    private ComboBox cmbColor8;
    private ComboBox cmbSide8;
    private ComboBox cmbTeam7;
    private ComboBox cmbColor7;
    private ComboBox cmbSide7;
    private ComboBox cmbTeam6;
    private ComboBox cmbColor6;
    private ComboBox cmbSide6;
    private ComboBox cmbTeam5;
    private ComboBox cmbColor5;
    private ComboBox cmbSide5;
    private ComboBox cmbTeam4;
    private ComboBox cmbColor4;
    private ComboBox cmbSide4;
    private ComboBox cmbTeam3;
    private ComboBox cmbColor3;
    private ComboBox cmbSide3;
    private ComboBox cmbTeam2;
    private ComboBox cmbColor2;
    private ComboBox cmbSide2;
    private Label lblWindowTitle;
    private PictureBox pbMapPreview;
    private ListBox lbMapList;
    private Label lblMaps;
    private Label lblSeparator;
    private CheckBox checkBoxHostFriendly;
    private CheckBox checkBoxHostUnitCount;
    private CheckBox checkBoxHostCrates;
    private CheckBox chkCustomCountryBase;
    private CheckBox checkBoxNoSwap;
    private Label lblCoreSettings;
    private Label lblDirectX;
    private Label lblLimitFPS;
    private ComboBox dropDownRocketCam;
    private ComboBox dropDownDirectX;
    private ComboBox dropDownLimitFPS;
    private Button btnStartGame;
    private Button btnEngine;
    private Label lblCrates;
    private Label lblUnitCount;
    private Label lblCustomCountryBase;
    private Label lblFriendly;
    private Label lblNoSwap;
    private CheckBox chkNoManDial;
    private Label lblNoManDial;
    private Label lblMapAuthor;
    private Label lblMapName;
    private Label lblMapCategory;
    private ComboBox cmbMapCategory;
    /// <summary>
    /// Name boxes for rows 8 down to 1. Human rows are switched to an editable style; the other
    /// rows act as lists where an index above 0 adds an AI player.
    /// </summary>
    private EntryComboBox cmbPlayerName8;
    private EntryComboBox cmbPlayerName7;
    private EntryComboBox cmbPlayerName6;
    private EntryComboBox cmbPlayerName5;
    private EntryComboBox cmbPlayerName4;
    private EntryComboBox cmbPlayerName3;
    private EntryComboBox cmbPlayerName2;
    private EntryComboBox cmbPlayerName1;
    private Label lblNoMappackAiSettings;
    private ComboBox drpNoMappack;
    private PictureBox pbTopBar;

    /// <summary>
    /// Sound that plays when a button is hovered.
    /// </summary>
    private SoundPlayer sndPlayer;

    /// <summary>
    /// True if internal form dragging is happening (i.e. the user is holding down the left mouse button and currently dragging the form)
    /// </summary>
    private bool currentlyBeingDragged;

    /// <summary>
    /// Point for internal form dragging.
    /// </summary>
    private Point dragCursorPoint;

    /// <summary>
    /// Authors of the maps currently shown in the map list.
    /// </summary>
    private List<string> mapAuthors = new List<string>();

    /// <summary>
    /// Paths of the maps currently shown in the map list.
    /// </summary>
    private List<string> mapPaths = new List<string>();

    /// <summary>
    /// Selections of the human players.
    /// </summary>
    private List<PlayerSelection> humanPlayers = new List<PlayerSelection>();

    /// <summary>
    /// Selections of the AI players.
    /// </summary>
    private List<PlayerSelection> aiPlayers = new List<PlayerSelection>();

    /// <summary>
    /// False while the player controls are being refreshed, so that their change events are ignored.
    /// </summary>
    private bool allowPlayerUpdate = true;

    /// <summary>
    /// Constructor for the skirmish form.
    /// </summary>
    public MainForm2()
    {
        // Must run first, because every following line uses controls created here.
        InitializeComponent();

        Icon = AppResources.ApplicationIcon;

        // Populate the map category combobox

        cmbMapCategory.Items.Clear();
        // Setting SelectedIndex to 0 below needs at least one category, otherwise it throws.
        foreach (string category in AppData.MapCategories)
            cmbMapCategory.Items.Add(category);

        // Set a default selection for some drop-downs

        drpNoMappack.SelectedIndex = 1;
        // The indexes set here must exist in the item lists filled in InitializeComponent;
        // drpNoMappack has two items, so 1 is its second.
        dropDownLimitFPS.SelectedIndex = 0;
        // Raises SelectedIndexChanged, so MapCategoryChanged already fills the map list once
        // before the explicit LoadMapList call below.
        cmbMapCategory.SelectedIndex = 0;
        dropDownRocketCam.SelectedIndex = 1;
        dropDownDirectX.SelectedIndex = 0;

        // All four selections start at 0, which AssignRandomSelections later replaces with real
        // values.
        humanPlayers.Add(new PlayerSelection(AppPaths.PlayerName, 0, 0, 0, 0));

        // With one human, RefreshPlayerControls shows row 1 as that player, clears rows 2 to 8 and
        // enables only row 2's name box for adding an AI.
        LoadMapList();
        RefreshPlayerControls();
    }

    /// <summary>
    /// Release resources used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components may be null when no designer component was registered, hence the check.
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        panelPlayers = new Panel();
        cmbPlayerName8 = new EntryComboBox();
        cmbPlayerName7 = new EntryComboBox();
        cmbPlayerName6 = new EntryComboBox();
        cmbPlayerName5 = new EntryComboBox();
        cmbPlayerName4 = new EntryComboBox();
        cmbPlayerName3 = new EntryComboBox();
        cmbPlayerName2 = new EntryComboBox();
        cmbPlayerName1 = new EntryComboBox();
        cmbStart8 = new ComboBox();
        cmbStart7 = new ComboBox();
        cmbStart6 = new ComboBox();
        cmbStart5 = new ComboBox();
        cmbStart4 = new ComboBox();
        cmbStart3 = new ComboBox();
        cmbStart2 = new ComboBox();
        cmbStart1 = new ComboBox();
        lblStart = new Label();
        lblTeam = new Label();
        lblColor = new Label();
        lblSide = new Label();
        lblPlayer = new Label();
        cmbTeam8 = new ComboBox();
        cmbColor8 = new ComboBox();
        cmbSide8 = new ComboBox();
        cmbTeam7 = new ComboBox();
        cmbColor7 = new ComboBox();
        cmbSide7 = new ComboBox();
        cmbTeam6 = new ComboBox();
        cmbColor6 = new ComboBox();
        cmbSide6 = new ComboBox();
        cmbTeam5 = new ComboBox();
        cmbColor5 = new ComboBox();
        cmbSide5 = new ComboBox();
        cmbTeam4 = new ComboBox();
        cmbColor4 = new ComboBox();
        cmbSide4 = new ComboBox();
        cmbTeam3 = new ComboBox();
        cmbColor3 = new ComboBox();
        cmbSide3 = new ComboBox();
        cmbTeam2 = new ComboBox();
        cmbColor2 = new ComboBox();
        cmbSide2 = new ComboBox();
        cmbTeam1 = new ComboBox();
        cmbColor1 = new ComboBox();
        cmbSide1 = new ComboBox();
        lblWindowTitle = new Label();
        pbMapPreview = new PictureBox();
        lbMapList = new ListBox();
        lblMaps = new Label();
        lblSeparator = new Label();
        checkBoxHostFriendly = new CheckBox();
        checkBoxHostUnitCount = new CheckBox();
        checkBoxHostCrates = new CheckBox();
        chkCustomCountryBase = new CheckBox();
        checkBoxNoSwap = new CheckBox();
        lblCoreSettings = new Label();
        lblDirectX = new Label();
        lblLimitFPS = new Label();
        dropDownRocketCam = new ComboBox();
        dropDownDirectX = new ComboBox();
        dropDownLimitFPS = new ComboBox();
        btnStartGame = new Button();
        btnEngine = new Button();
        lblCrates = new Label();
        lblUnitCount = new Label();
        lblCustomCountryBase = new Label();
        lblFriendly = new Label();
        lblNoSwap = new Label();
        chkNoManDial = new CheckBox();
        lblNoManDial = new Label();
        lblMapAuthor = new Label();
        lblMapName = new Label();
        lblMapCategory = new Label();
        cmbMapCategory = new ComboBox();
        lblNoMappackAiSettings = new Label();
        drpNoMappack = new ComboBox();
        pbTopBar = new PictureBox();

        panelPlayers.SuspendLayout();
        ((ISupportInitialize)(pbMapPreview)).BeginInit();
        ((ISupportInitialize)(pbTopBar)).BeginInit();
        SuspendLayout();
        // 
        // panelPlayers
        // 
        panelPlayers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        panelPlayers.BackColor = SystemColors.ControlDark;
        panelPlayers.BackgroundImage = AppResources.PanelBackground;
        panelPlayers.BorderStyle = BorderStyle.FixedSingle;
        panelPlayers.Controls.Add(cmbPlayerName8);
        panelPlayers.Controls.Add(cmbPlayerName7);
        panelPlayers.Controls.Add(cmbPlayerName6);
        panelPlayers.Controls.Add(cmbPlayerName5);
        panelPlayers.Controls.Add(cmbPlayerName4);
        panelPlayers.Controls.Add(cmbPlayerName3);
        panelPlayers.Controls.Add(cmbPlayerName2);
        panelPlayers.Controls.Add(cmbPlayerName1);
        panelPlayers.Controls.Add(cmbStart8);
        panelPlayers.Controls.Add(cmbStart7);
        panelPlayers.Controls.Add(cmbStart6);
        panelPlayers.Controls.Add(cmbStart5);
        panelPlayers.Controls.Add(cmbStart4);
        panelPlayers.Controls.Add(cmbStart3);
        panelPlayers.Controls.Add(cmbStart2);
        panelPlayers.Controls.Add(cmbStart1);
        panelPlayers.Controls.Add(lblStart);
        panelPlayers.Controls.Add(lblTeam);
        panelPlayers.Controls.Add(lblColor);
        panelPlayers.Controls.Add(lblSide);
        panelPlayers.Controls.Add(lblPlayer);
        panelPlayers.Controls.Add(cmbTeam8);
        panelPlayers.Controls.Add(cmbColor8);
        panelPlayers.Controls.Add(cmbSide8);
        panelPlayers.Controls.Add(cmbTeam7);
        panelPlayers.Controls.Add(cmbColor7);
        panelPlayers.Controls.Add(cmbSide7);
        panelPlayers.Controls.Add(cmbTeam6);
        panelPlayers.Controls.Add(cmbColor6);
        panelPlayers.Controls.Add(cmbSide6);
        panelPlayers.Controls.Add(cmbTeam5);
        panelPlayers.Controls.Add(cmbColor5);
        panelPlayers.Controls.Add(cmbSide5);
        panelPlayers.Controls.Add(cmbTeam4);
        panelPlayers.Controls.Add(cmbColor4);
        panelPlayers.Controls.Add(cmbSide4);
        panelPlayers.Controls.Add(cmbTeam3);
        panelPlayers.Controls.Add(cmbColor3);
        panelPlayers.Controls.Add(cmbSide3);
        panelPlayers.Controls.Add(cmbTeam2);
        panelPlayers.Controls.Add(cmbColor2);
        panelPlayers.Controls.Add(cmbSide2);
        panelPlayers.Controls.Add(cmbTeam1);
        panelPlayers.Controls.Add(cmbColor1);
        panelPlayers.Controls.Add(cmbSide1);
        panelPlayers.Location = new Point(453, 33);
        panelPlayers.Name = StringTable.Get(-1820181349);
        panelPlayers.Size = new Size(553, 241);
        panelPlayers.TabIndex = 0;
        panelPlayers.MouseDown += MouseDownForm;
        panelPlayers.MouseMove += MouseMoveForm;
        panelPlayers.MouseUp += MouseUpForm;
        // 
        // cmbPlayerName8
        // 
        cmbPlayerName8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName8.BackColor = Color.Black;
        cmbPlayerName8.SetDropDownListMode(true);
        cmbPlayerName8.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName8.FlatStyle = FlatStyle.Flat;
        cmbPlayerName8.ForeColor = Color.LimeGreen;
        cmbPlayerName8.FormattingEnabled = true;
        cmbPlayerName8.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName8.Location = new Point(6, 212);
        cmbPlayerName8.Name = StringTable.Get(-1820194894);
        cmbPlayerName8.Size = new Size(140, 21);
        cmbPlayerName8.TabIndex = 84;
        cmbPlayerName8.DropDown += PlayerName8DropDown;
        cmbPlayerName8.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName7
        // 
        cmbPlayerName7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName7.BackColor = Color.Black;
        cmbPlayerName7.SetDropDownListMode(true);
        cmbPlayerName7.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName7.FlatStyle = FlatStyle.Flat;
        cmbPlayerName7.ForeColor = Color.LimeGreen;
        cmbPlayerName7.FormattingEnabled = true;
        cmbPlayerName7.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName7.Location = new Point(6, 186);
        cmbPlayerName7.Name = StringTable.Get(-1820194942);
        cmbPlayerName7.Size = new Size(140, 21);
        cmbPlayerName7.TabIndex = 83;
        cmbPlayerName7.SelectedIndexChanged += PlayerNameChanged;
        cmbPlayerName7.DragDrop += PlayerName7DragDrop;
        // 
        // cmbPlayerName6
        // 
        cmbPlayerName6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName6.BackColor = Color.Black;
        cmbPlayerName6.SetDropDownListMode(true);
        cmbPlayerName6.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName6.FlatStyle = FlatStyle.Flat;
        cmbPlayerName6.ForeColor = Color.LimeGreen;
        cmbPlayerName6.FormattingEnabled = true;
        cmbPlayerName6.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName6.Location = new Point(6, 160);
        cmbPlayerName6.Name = StringTable.Get(-1820194926);
        cmbPlayerName6.Size = new Size(140, 21);
        cmbPlayerName6.TabIndex = 82;
        cmbPlayerName6.DropDown += PlayerName6DropDown;
        cmbPlayerName6.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName5
        // 
        cmbPlayerName5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName5.BackColor = Color.Black;
        cmbPlayerName5.SetDropDownListMode(true);
        cmbPlayerName5.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName5.FlatStyle = FlatStyle.Flat;
        cmbPlayerName5.ForeColor = Color.LimeGreen;
        cmbPlayerName5.FormattingEnabled = true;
        cmbPlayerName5.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName5.Location = new Point(6, 134);
        cmbPlayerName5.Name = StringTable.Get(-1820194846);
        cmbPlayerName5.Size = new Size(140, 21);
        cmbPlayerName5.TabIndex = 81;
        cmbPlayerName5.DropDown += PlayerName5DropDown;
        cmbPlayerName5.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName4
        // 
        cmbPlayerName4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName4.BackColor = Color.Black;
        cmbPlayerName4.SetDropDownListMode(true);
        cmbPlayerName4.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName4.FlatStyle = FlatStyle.Flat;
        cmbPlayerName4.ForeColor = Color.LimeGreen;
        cmbPlayerName4.FormattingEnabled = true;
        cmbPlayerName4.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName4.Location = new Point(6, 108);
        cmbPlayerName4.Name = StringTable.Get(-1820194830);
        cmbPlayerName4.Size = new Size(140, 21);
        cmbPlayerName4.TabIndex = 80;
        cmbPlayerName4.DropDown += PlayerName4DropDown;
        cmbPlayerName4.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName3
        // 
        cmbPlayerName3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName3.BackColor = Color.Black;
        cmbPlayerName3.SetDropDownListMode(true);
        cmbPlayerName3.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName3.FlatStyle = FlatStyle.Flat;
        cmbPlayerName3.ForeColor = Color.LimeGreen;
        cmbPlayerName3.FormattingEnabled = true;
        cmbPlayerName3.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName3.Location = new Point(6, 81);
        cmbPlayerName3.Name = StringTable.Get(-1820194878);
        cmbPlayerName3.Size = new Size(140, 21);
        cmbPlayerName3.TabIndex = 79;
        cmbPlayerName3.DropDown += PlayerName3DropDown;
        cmbPlayerName3.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName2
        // 
        cmbPlayerName2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName2.BackColor = Color.Black;
        cmbPlayerName2.SetDropDownListMode(true);
        cmbPlayerName2.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName2.FlatStyle = FlatStyle.Flat;
        cmbPlayerName2.ForeColor = Color.LimeGreen;
        cmbPlayerName2.FormattingEnabled = true;
        cmbPlayerName2.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName2.Location = new Point(6, 55);
        cmbPlayerName2.Name = StringTable.Get(-1820194862);
        cmbPlayerName2.Size = new Size(140, 21);
        cmbPlayerName2.TabIndex = 78;
        cmbPlayerName2.DropDown += PlayerName2DropDown;
        cmbPlayerName2.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbPlayerName1
        // 
        cmbPlayerName1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbPlayerName1.BackColor = Color.Black;
        cmbPlayerName1.SetDropDownListMode(true);
        cmbPlayerName1.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPlayerName1.FlatStyle = FlatStyle.Flat;
        cmbPlayerName1.ForeColor = Color.LimeGreen;
        cmbPlayerName1.FormattingEnabled = true;
        cmbPlayerName1.Items.AddRange(new object[] { StringTable.Get(-1820196744), StringTable.Get(-1820196794), StringTable.Get(-1820196784), StringTable.Get(-1820194912) });
        cmbPlayerName1.Location = new Point(6, 29);
        cmbPlayerName1.Name = StringTable.Get(-1820195038);
        cmbPlayerName1.Size = new Size(140, 21);
        cmbPlayerName1.TabIndex = 77;
        cmbPlayerName1.DropDown += PlayerName1DropDown;
        cmbPlayerName1.SelectedIndexChanged += PlayerNameChanged;
        // 
        // cmbStart8
        // 
        cmbStart8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart8.BackColor = Color.Black;
        cmbStart8.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart8.FlatStyle = FlatStyle.Flat;
        cmbStart8.ForeColor = Color.LimeGreen;
        cmbStart8.FormattingEnabled = true;
        cmbStart8.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart8.Location = new Point(366, 212);
        cmbStart8.Name = StringTable.Get(-1820195119);
        cmbStart8.Size = new Size(76, 21);
        cmbStart8.TabIndex = 60;
        cmbStart8.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart7
        // 
        cmbStart7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart7.BackColor = Color.Black;
        cmbStart7.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart7.FlatStyle = FlatStyle.Flat;
        cmbStart7.ForeColor = Color.LimeGreen;
        cmbStart7.FormattingEnabled = true;
        cmbStart7.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart7.Location = new Point(366, 186);
        cmbStart7.Name = StringTable.Get(-1820195296);
        cmbStart7.Size = new Size(76, 21);
        cmbStart7.TabIndex = 59;
        cmbStart7.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart6
        // 
        cmbStart6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart6.BackColor = Color.Black;
        cmbStart6.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart6.FlatStyle = FlatStyle.Flat;
        cmbStart6.ForeColor = Color.LimeGreen;
        cmbStart6.FormattingEnabled = true;
        cmbStart6.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart6.Location = new Point(366, 160);
        cmbStart6.Name = StringTable.Get(-1820195273);
        cmbStart6.Size = new Size(76, 21);
        cmbStart6.TabIndex = 58;
        cmbStart6.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart5
        // 
        cmbStart5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart5.BackColor = Color.Black;
        cmbStart5.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart5.FlatStyle = FlatStyle.Flat;
        cmbStart5.ForeColor = Color.LimeGreen;
        cmbStart5.FormattingEnabled = true;
        cmbStart5.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart5.Location = new Point(366, 134);
        cmbStart5.Name = StringTable.Get(-1820195322);
        cmbStart5.Size = new Size(76, 21);
        cmbStart5.TabIndex = 57;
        cmbStart5.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart4
        // 
        cmbStart4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart4.BackColor = Color.Black;
        cmbStart4.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart4.FlatStyle = FlatStyle.Flat;
        cmbStart4.ForeColor = Color.LimeGreen;
        cmbStart4.FormattingEnabled = true;
        cmbStart4.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart4.Location = new Point(366, 108);
        cmbStart4.Name = StringTable.Get(-1820195307);
        cmbStart4.Size = new Size(76, 21);
        cmbStart4.TabIndex = 56;
        cmbStart4.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart3
        // 
        cmbStart3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart3.BackColor = Color.Black;
        cmbStart3.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart3.FlatStyle = FlatStyle.Flat;
        cmbStart3.ForeColor = Color.LimeGreen;
        cmbStart3.FormattingEnabled = true;
        cmbStart3.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart3.Location = new Point(366, 81);
        cmbStart3.Name = StringTable.Get(-1820195228);
        cmbStart3.Size = new Size(76, 21);
        cmbStart3.TabIndex = 55;
        cmbStart3.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart2
        // 
        cmbStart2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart2.BackColor = Color.Black;
        cmbStart2.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart2.FlatStyle = FlatStyle.Flat;
        cmbStart2.ForeColor = Color.LimeGreen;
        cmbStart2.FormattingEnabled = true;
        cmbStart2.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart2.Location = new Point(366, 55);
        cmbStart2.Name = StringTable.Get(-1820195205);
        cmbStart2.Size = new Size(76, 21);
        cmbStart2.TabIndex = 54;
        cmbStart2.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbStart1
        // 
        cmbStart1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbStart1.BackColor = Color.Black;
        cmbStart1.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbStart1.FlatStyle = FlatStyle.Flat;
        cmbStart1.ForeColor = Color.LimeGreen;
        cmbStart1.FormattingEnabled = true;
        cmbStart1.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820195183), StringTable.Get(-1820195175), StringTable.Get(-1820195103), StringTable.Get(-1820195095), StringTable.Get(-1820195087), StringTable.Get(-1820195079), StringTable.Get(-1820195135), StringTable.Get(-1820195127) });
        cmbStart1.Location = new Point(366, 29);
        cmbStart1.Name = StringTable.Get(-1820195254);
        cmbStart1.Size = new Size(76, 21);
        cmbStart1.TabIndex = 53;
        cmbStart1.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // lblStart
        // 
        lblStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblStart.AutoSize = true;
        lblStart.BackColor = Color.Transparent;
        lblStart.ForeColor = Color.FromArgb(0, 185, 0);
        lblStart.Location = new Point(363, 10);
        lblStart.Name = StringTable.Get(-1820195239);
        lblStart.Size = new Size(29, 13);
        lblStart.TabIndex = 52;
        lblStart.Text = StringTable.Get(-1820195414);
        lblStart.MouseDown += MouseDownForm;
        lblStart.MouseMove += MouseMoveForm;
        lblStart.MouseUp += MouseUpForm;
        // 
        // lblTeam
        // 
        lblTeam.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblTeam.AutoSize = true;
        lblTeam.BackColor = Color.Transparent;
        lblTeam.ForeColor = Color.FromArgb(0, 185, 0);
        lblTeam.Location = new Point(445, 10);
        lblTeam.Name = StringTable.Get(-1820195786);
        lblTeam.Size = new Size(34, 13);
        lblTeam.TabIndex = 43;
        lblTeam.Text = StringTable.Get(-1820195830);
        lblTeam.MouseDown += MouseDownForm;
        lblTeam.MouseMove += MouseMoveForm;
        lblTeam.MouseUp += MouseUpForm;
        // 
        // lblColor
        // 
        lblColor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblColor.AutoSize = true;
        lblColor.BackColor = Color.Transparent;
        lblColor.ForeColor = Color.FromArgb(0, 185, 0);
        lblColor.Location = new Point(260, 10);
        lblColor.Name = StringTable.Get(-1820195817);
        lblColor.Size = new Size(31, 13);
        lblColor.TabIndex = 42;
        lblColor.Text = StringTable.Get(-1820195734);
        lblColor.MouseDown += MouseDownForm;
        lblColor.MouseMove += MouseMoveForm;
        lblColor.MouseUp += MouseUpForm;
        // 
        // lblSide
        // 
        lblSide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblSide.AutoSize = true;
        lblSide.BackColor = Color.Transparent;
        lblSide.ForeColor = Color.FromArgb(0, 185, 0);
        lblSide.Location = new Point(153, 10);
        lblSide.Name = StringTable.Get(-1820195722);
        lblSide.Size = new Size(28, 13);
        lblSide.TabIndex = 41;
        lblSide.Text = StringTable.Get(-1820195766);
        lblSide.MouseDown += MouseDownForm;
        lblSide.MouseMove += MouseMoveForm;
        lblSide.MouseUp += MouseUpForm;
        // 
        // lblPlayer
        // 
        lblPlayer.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblPlayer.AutoSize = true;
        lblPlayer.BackColor = Color.Transparent;
        lblPlayer.ForeColor = Color.FromArgb(0, 185, 0);
        lblPlayer.Location = new Point(3, 10);
        lblPlayer.Name = StringTable.Get(-1820195753);
        lblPlayer.Size = new Size(36, 13);
        lblPlayer.TabIndex = 40;
        lblPlayer.Text = StringTable.Get(-1820170863);
        lblPlayer.MouseDown += MouseDownForm;
        lblPlayer.MouseMove += MouseMoveForm;
        lblPlayer.MouseUp += MouseUpForm;
        // 
        // cmbTeam8
        // 
        cmbTeam8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam8.BackColor = Color.Black;
        cmbTeam8.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam8.FlatStyle = FlatStyle.Flat;
        cmbTeam8.ForeColor = Color.LimeGreen;
        cmbTeam8.FormattingEnabled = true;
        cmbTeam8.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam8.Location = new Point(448, 212);
        cmbTeam8.Name = StringTable.Get(-1820193837);
        cmbTeam8.Size = new Size(94, 21);
        cmbTeam8.TabIndex = 38;
        cmbTeam8.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor8
        // 
        cmbColor8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor8.BackColor = Color.Black;
        cmbColor8.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor8.FlatStyle = FlatStyle.Flat;
        cmbColor8.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor8.FormattingEnabled = true;
        cmbColor8.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor8.Location = new Point(263, 212);
        cmbColor8.Name = StringTable.Get(-1820193966);
        cmbColor8.Size = new Size(97, 21);
        cmbColor8.TabIndex = 37;
        cmbColor8.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide8
        // 
        cmbSide8.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide8.BackColor = Color.Black;
        cmbSide8.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide8.FlatStyle = FlatStyle.Flat;
        cmbSide8.ForeColor = Color.LimeGreen;
        cmbSide8.FormattingEnabled = true;
        cmbSide8.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide8.Location = new Point(156, 212);
        cmbSide8.Name = StringTable.Get(-1820194157);
        cmbSide8.Size = new Size(101, 21);
        cmbSide8.TabIndex = 36;
        cmbSide8.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam7
        // 
        cmbTeam7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam7.BackColor = Color.Black;
        cmbTeam7.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam7.FlatStyle = FlatStyle.Flat;
        cmbTeam7.ForeColor = Color.LimeGreen;
        cmbTeam7.FormattingEnabled = true;
        cmbTeam7.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam7.Location = new Point(448, 186);
        cmbTeam7.Name = StringTable.Get(-1820194060);
        cmbTeam7.Size = new Size(94, 21);
        cmbTeam7.TabIndex = 33;
        cmbTeam7.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor7
        // 
        cmbColor7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor7.BackColor = Color.Black;
        cmbColor7.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor7.FlatStyle = FlatStyle.Flat;
        cmbColor7.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor7.FormattingEnabled = true;
        cmbColor7.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor7.Location = new Point(263, 186);
        cmbColor7.Name = StringTable.Get(-1820194108);
        cmbColor7.Size = new Size(97, 21);
        cmbColor7.TabIndex = 32;
        cmbColor7.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide7
        // 
        cmbSide7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide7.BackColor = Color.Black;
        cmbSide7.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide7.FlatStyle = FlatStyle.Flat;
        cmbSide7.ForeColor = Color.LimeGreen;
        cmbSide7.FormattingEnabled = true;
        cmbSide7.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide7.Location = new Point(156, 186);
        cmbSide7.Name = StringTable.Get(-1820194085);
        cmbSide7.Size = new Size(101, 21);
        cmbSide7.TabIndex = 31;
        cmbSide7.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam6
        // 
        cmbTeam6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam6.BackColor = Color.Black;
        cmbTeam6.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam6.FlatStyle = FlatStyle.Flat;
        cmbTeam6.ForeColor = Color.LimeGreen;
        cmbTeam6.FormattingEnabled = true;
        cmbTeam6.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam6.Location = new Point(448, 160);
        cmbTeam6.Name = StringTable.Get(-1820194244);
        cmbTeam6.Size = new Size(94, 21);
        cmbTeam6.TabIndex = 28;
        cmbTeam6.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor6
        // 
        cmbColor6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor6.BackColor = Color.Black;
        cmbColor6.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor6.FlatStyle = FlatStyle.Flat;
        cmbColor6.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor6.FormattingEnabled = true;
        cmbColor6.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor6.Location = new Point(263, 160);
        cmbColor6.Name = StringTable.Get(-1820194292);
        cmbColor6.Size = new Size(97, 21);
        cmbColor6.TabIndex = 27;
        cmbColor6.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide6
        // 
        cmbSide6.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide6.BackColor = Color.Black;
        cmbSide6.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide6.FlatStyle = FlatStyle.Flat;
        cmbSide6.ForeColor = Color.LimeGreen;
        cmbSide6.FormattingEnabled = true;
        cmbSide6.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide6.Location = new Point(156, 160);
        cmbSide6.Name = StringTable.Get(-1820194205);
        cmbSide6.Size = new Size(101, 21);
        cmbSide6.TabIndex = 26;
        cmbSide6.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam5
        // 
        cmbTeam5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam5.BackColor = Color.Black;
        cmbTeam5.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam5.FlatStyle = FlatStyle.Flat;
        cmbTeam5.ForeColor = Color.LimeGreen;
        cmbTeam5.FormattingEnabled = true;
        cmbTeam5.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam5.Location = new Point(448, 134);
        cmbTeam5.Name = StringTable.Get(-1820194236);
        cmbTeam5.Size = new Size(94, 21);
        cmbTeam5.TabIndex = 23;
        cmbTeam5.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor5
        // 
        cmbColor5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor5.BackColor = Color.Black;
        cmbColor5.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor5.FlatStyle = FlatStyle.Flat;
        cmbColor5.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor5.FormattingEnabled = true;
        cmbColor5.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor5.Location = new Point(263, 134);
        cmbColor5.Name = StringTable.Get(-1820194220);
        cmbColor5.Size = new Size(97, 21);
        cmbColor5.TabIndex = 22;
        cmbColor5.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide5
        // 
        cmbSide5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide5.BackColor = Color.Black;
        cmbSide5.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide5.FlatStyle = FlatStyle.Flat;
        cmbSide5.ForeColor = Color.LimeGreen;
        cmbSide5.FormattingEnabled = true;
        cmbSide5.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide5.Location = new Point(156, 134);
        cmbSide5.Name = StringTable.Get(-1820194389);
        cmbSide5.Size = new Size(101, 21);
        cmbSide5.TabIndex = 21;
        cmbSide5.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam4
        // 
        cmbTeam4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam4.BackColor = Color.Black;
        cmbTeam4.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam4.FlatStyle = FlatStyle.Flat;
        cmbTeam4.ForeColor = Color.LimeGreen;
        cmbTeam4.FormattingEnabled = true;
        cmbTeam4.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam4.Location = new Point(448, 108);
        cmbTeam4.Name = StringTable.Get(-1820194420);
        cmbTeam4.Size = new Size(94, 21);
        cmbTeam4.TabIndex = 18;
        cmbTeam4.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor4
        // 
        cmbColor4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor4.BackColor = Color.Black;
        cmbColor4.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor4.FlatStyle = FlatStyle.Flat;
        cmbColor4.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor4.FormattingEnabled = true;
        cmbColor4.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor4.Location = new Point(263, 108);
        cmbColor4.Name = StringTable.Get(-1820194404);
        cmbColor4.Size = new Size(97, 21);
        cmbColor4.TabIndex = 17;
        cmbColor4.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide4
        // 
        cmbSide4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide4.BackColor = Color.Black;
        cmbSide4.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide4.FlatStyle = FlatStyle.Flat;
        cmbSide4.ForeColor = Color.LimeGreen;
        cmbSide4.FormattingEnabled = true;
        cmbSide4.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide4.Location = new Point(156, 108);
        cmbSide4.Name = StringTable.Get(-1820194317);
        cmbSide4.Size = new Size(101, 21);
        cmbSide4.TabIndex = 16;
        cmbSide4.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam3
        // 
        cmbTeam3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam3.BackColor = Color.Black;
        cmbTeam3.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam3.FlatStyle = FlatStyle.Flat;
        cmbTeam3.ForeColor = Color.LimeGreen;
        cmbTeam3.FormattingEnabled = true;
        cmbTeam3.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam3.Location = new Point(448, 81);
        cmbTeam3.Name = StringTable.Get(-1820194348);
        cmbTeam3.Size = new Size(94, 21);
        cmbTeam3.TabIndex = 13;
        cmbTeam3.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor3
        // 
        cmbColor3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor3.BackColor = Color.Black;
        cmbColor3.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor3.FlatStyle = FlatStyle.Flat;
        cmbColor3.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor3.FormattingEnabled = true;
        cmbColor3.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor3.Location = new Point(263, 81);
        cmbColor3.Name = StringTable.Get(-1820194524);
        cmbColor3.Size = new Size(97, 21);
        cmbColor3.TabIndex = 12;
        cmbColor3.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide3
        // 
        cmbSide3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide3.BackColor = Color.Black;
        cmbSide3.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide3.FlatStyle = FlatStyle.Flat;
        cmbSide3.ForeColor = Color.LimeGreen;
        cmbSide3.FormattingEnabled = true;
        cmbSide3.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide3.Location = new Point(156, 81);
        cmbSide3.Name = StringTable.Get(-1820194501);
        cmbSide3.Size = new Size(101, 21);
        cmbSide3.TabIndex = 11;
        cmbSide3.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam2
        // 
        cmbTeam2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam2.BackColor = Color.Black;
        cmbTeam2.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam2.FlatStyle = FlatStyle.Flat;
        cmbTeam2.ForeColor = Color.LimeGreen;
        cmbTeam2.FormattingEnabled = true;
        cmbTeam2.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam2.Location = new Point(448, 55);
        cmbTeam2.Name = StringTable.Get(-1820194532);
        cmbTeam2.Size = new Size(94, 21);
        cmbTeam2.TabIndex = 8;
        cmbTeam2.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor2
        // 
        cmbColor2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor2.BackColor = Color.Black;
        cmbColor2.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor2.FlatStyle = FlatStyle.Flat;
        cmbColor2.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor2.FormattingEnabled = true;
        cmbColor2.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor2.Location = new Point(263, 55);
        cmbColor2.Name = StringTable.Get(-1820194452);
        cmbColor2.Size = new Size(97, 21);
        cmbColor2.TabIndex = 7;
        cmbColor2.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide2
        // 
        cmbSide2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide2.BackColor = Color.Black;
        cmbSide2.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide2.FlatStyle = FlatStyle.Flat;
        cmbSide2.ForeColor = Color.LimeGreen;
        cmbSide2.FormattingEnabled = true;
        cmbSide2.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide2.Location = new Point(156, 55);
        cmbSide2.Name = StringTable.Get(-1820194493);
        cmbSide2.Size = new Size(101, 21);
        cmbSide2.TabIndex = 6;
        cmbSide2.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbTeam1
        // 
        cmbTeam1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbTeam1.BackColor = Color.Black;
        cmbTeam1.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTeam1.FlatStyle = FlatStyle.Flat;
        cmbTeam1.ForeColor = Color.LimeGreen;
        cmbTeam1.FormattingEnabled = true;
        cmbTeam1.Items.AddRange(new object[] { StringTable.Get(-1820193902), StringTable.Get(-1820193889), StringTable.Get(-1820193814), StringTable.Get(-1820193803), StringTable.Get(-1820193856) });
        cmbTeam1.Location = new Point(448, 29);
        cmbTeam1.Name = StringTable.Get(-1820194652);
        cmbTeam1.Size = new Size(94, 21);
        cmbTeam1.TabIndex = 3;
        cmbTeam1.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbColor1
        // 
        cmbColor1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbColor1.BackColor = Color.Black;
        cmbColor1.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbColor1.FlatStyle = FlatStyle.Flat;
        cmbColor1.ForeColor = Color.FromArgb(0, 192, 0);
        cmbColor1.FormattingEnabled = true;
        cmbColor1.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194003), StringTable.Get(-1820193990), StringTable.Get(-1820194048), StringTable.Get(-1820194035), StringTable.Get(-1820194023), StringTable.Get(-1820193948), StringTable.Get(-1820193931), StringTable.Get(-1820193984) });
        cmbColor1.Location = new Point(263, 29);
        cmbColor1.Name = StringTable.Get(-1820194636);
        cmbColor1.Size = new Size(97, 21);
        cmbColor1.TabIndex = 2;
        cmbColor1.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // cmbSide1
        // 
        cmbSide1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbSide1.BackColor = Color.Black;
        cmbSide1.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSide1.FlatStyle = FlatStyle.Flat;
        cmbSide1.ForeColor = Color.LimeGreen;
        cmbSide1.FormattingEnabled = true;
        cmbSide1.Items.AddRange(new object[] { StringTable.Get(-1820195194), StringTable.Get(-1820194143), StringTable.Get(-1820194129), StringTable.Get(-1820194123), StringTable.Get(-1820194176) });
        cmbSide1.Location = new Point(156, 29);
        cmbSide1.Name = StringTable.Get(-1820194677);
        cmbSide1.Size = new Size(101, 21);
        cmbSide1.TabIndex = 1;
        cmbSide1.SelectedIndexChanged += PlayerSettingChanged;
        // 
        // lblWindowTitle
        // 
        lblWindowTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblWindowTitle.AutoSize = true;
        lblWindowTitle.BackColor = Color.Transparent;
        lblWindowTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblWindowTitle.ForeColor = Color.FromArgb(0, 185, 0);
        lblWindowTitle.Location = new Point(12, 30);
        lblWindowTitle.Name = StringTable.Get(-1820194576);
        lblWindowTitle.Size = new Size(92, 13);
        lblWindowTitle.TabIndex = 1;
        lblWindowTitle.Text = "Window Setup";
        lblWindowTitle.MouseDown += MouseDownForm;
        lblWindowTitle.MouseMove += MouseMoveForm;
        lblWindowTitle.MouseUp += MouseUpForm;
        // 
        // pbMapPreview
        // 
        pbMapPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        pbMapPreview.BackColor = Color.Black;
        pbMapPreview.BorderStyle = BorderStyle.FixedSingle;
        pbMapPreview.Location = new Point(453, 282);
        pbMapPreview.Name = StringTable.Get(-1820194604);
        pbMapPreview.Size = new Size(553, 349);
        pbMapPreview.SizeMode = PictureBoxSizeMode.Zoom;
        pbMapPreview.TabIndex = 2;
        pbMapPreview.TabStop = false;
        pbMapPreview.MouseDown += MouseDownForm;
        pbMapPreview.MouseMove += MouseMoveForm;
        pbMapPreview.MouseUp += MouseUpForm;
        // 
        // lbMapList
        // 
        lbMapList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lbMapList.BackColor = Color.Black;
        lbMapList.BorderStyle = BorderStyle.FixedSingle;
        lbMapList.ForeColor = Color.LimeGreen;
        lbMapList.FormattingEnabled = true;
        lbMapList.Items.AddRange(new object[] { StringTable.Get(-1820182669), StringTable.Get(-1820182669), StringTable.Get(-1820182669), StringTable.Get(-1820194780), StringTable.Get(-1820194760), StringTable.Get(-1820194795), StringTable.Get(-1820194705), StringTable.Get(-1820194741), StringTable.Get(-1820192861), StringTable.Get(-1820182669), StringTable.Get(-1820182669), StringTable.Get(-1820182669) });
        lbMapList.Location = new Point(12, 291);
        lbMapList.Name = StringTable.Get(-1820192840);
        lbMapList.Size = new Size(431, 340);
        lbMapList.TabIndex = 3;
        lbMapList.SelectedIndexChanged += MapSelectionChanged;
        // 
        // lblMaps
        // 
        lblMaps.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblMaps.AutoSize = true;
        lblMaps.BackColor = Color.Transparent;
        lblMaps.ForeColor = Color.FromArgb(0, 185, 0);
        lblMaps.Location = new Point(12, 261);
        lblMaps.Name = StringTable.Get(-1820192888);
        lblMaps.Size = new Size(63, 13);
        lblMaps.TabIndex = 4;
        lblMaps.Text = StringTable.Get(-1820192867);
        lblMaps.MouseDown += MouseDownForm;
        lblMaps.MouseMove += MouseMoveForm;
        lblMaps.MouseUp += MouseUpForm;
        // 
        // lblSeparator
        // 
        lblSeparator.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblSeparator.BorderStyle = BorderStyle.Fixed3D;
        lblSeparator.FlatStyle = FlatStyle.Flat;
        lblSeparator.Location = new Point(15, -24);
        lblSeparator.Name = StringTable.Get(-1820192781);
        lblSeparator.Size = new Size(432, 1);
        lblSeparator.TabIndex = 19;
        // 
        // checkBoxHostFriendly
        // 
        checkBoxHostFriendly.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        checkBoxHostFriendly.AutoSize = true;
        checkBoxHostFriendly.BackColor = Color.Transparent;
        checkBoxHostFriendly.Checked = true;
        checkBoxHostFriendly.CheckState = CheckState.Checked;
        checkBoxHostFriendly.FlatStyle = FlatStyle.Flat;
        checkBoxHostFriendly.Location = new Point(218, 90);
        checkBoxHostFriendly.Name = StringTable.Get(-1820192770);
        checkBoxHostFriendly.Size = new Size(12, 11);
        checkBoxHostFriendly.TabIndex = 20;
        checkBoxHostFriendly.UseVisualStyleBackColor = false;
        // 
        // checkBoxHostUnitCount
        // 
        checkBoxHostUnitCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        checkBoxHostUnitCount.AutoSize = true;
        checkBoxHostUnitCount.BackColor = Color.Transparent;
        checkBoxHostUnitCount.Checked = true;
        checkBoxHostUnitCount.CheckState = CheckState.Checked;
        checkBoxHostUnitCount.FlatStyle = FlatStyle.Flat;
        checkBoxHostUnitCount.Location = new Point(20, 113);
        checkBoxHostUnitCount.Name = StringTable.Get(-1820192811);
        checkBoxHostUnitCount.Size = new Size(12, 11);
        checkBoxHostUnitCount.TabIndex = 21;
        checkBoxHostUnitCount.UseVisualStyleBackColor = false;
        // 
        // checkBoxHostCrates
        // 
        checkBoxHostCrates.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        checkBoxHostCrates.AutoSize = true;
        checkBoxHostCrates.BackColor = Color.Transparent;
        checkBoxHostCrates.FlatStyle = FlatStyle.Flat;
        checkBoxHostCrates.Location = new Point(20, 90);
        checkBoxHostCrates.Name = StringTable.Get(-1820192982);
        checkBoxHostCrates.Size = new Size(12, 11);
        checkBoxHostCrates.TabIndex = 22;
        checkBoxHostCrates.UseVisualStyleBackColor = false;
        // 
        // chkCustomCountryBase
        // 
        chkCustomCountryBase.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        chkCustomCountryBase.BackColor = Color.Transparent;
        chkCustomCountryBase.FlatStyle = FlatStyle.Flat;
        chkCustomCountryBase.Location = new Point(20, 136);
        chkCustomCountryBase.Name = StringTable.Get(-1820193020);
        chkCustomCountryBase.Size = new Size(12, 12);
        chkCustomCountryBase.TabIndex = 24;
        chkCustomCountryBase.UseVisualStyleBackColor = false;
        // 
        // checkBoxNoSwap
        // 
        checkBoxNoSwap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        checkBoxNoSwap.AutoSize = true;
        checkBoxNoSwap.BackColor = Color.Transparent;
        checkBoxNoSwap.FlatStyle = FlatStyle.Flat;
        checkBoxNoSwap.Location = new Point(218, 113);
        checkBoxNoSwap.Name = StringTable.Get(-1820192999);
        checkBoxNoSwap.Size = new Size(12, 11);
        checkBoxNoSwap.TabIndex = 25;
        checkBoxNoSwap.UseVisualStyleBackColor = false;
        // 
        // lblCoreSettings
        // 
        lblCoreSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblCoreSettings.AutoSize = true;
        lblCoreSettings.BackColor = Color.Transparent;
        lblCoreSettings.ForeColor = Color.FromArgb(0, 185, 0);
        lblCoreSettings.Location = new Point(12, 168);
        lblCoreSettings.Name = StringTable.Get(-1820192910);
        lblCoreSettings.Size = new Size(94, 13);
        lblCoreSettings.TabIndex = 26;
        lblCoreSettings.Text = "CORE SETTINGS";
        lblCoreSettings.MouseDown += MouseDownForm;
        lblCoreSettings.MouseMove += MouseMoveForm;
        lblCoreSettings.MouseUp += MouseUpForm;
        // 
        // lblDirectX
        // 
        lblDirectX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblDirectX.AutoSize = true;
        lblDirectX.BackColor = Color.Transparent;
        lblDirectX.ForeColor = Color.FromArgb(0, 185, 0);
        lblDirectX.Location = new Point(12, 225);
        lblDirectX.Name = StringTable.Get(-1820192935);
        lblDirectX.Size = new Size(64, 13);
        lblDirectX.TabIndex = 27;
        lblDirectX.Text = StringTable.Get(-1820193106);
        lblDirectX.MouseDown += MouseDownForm;
        lblDirectX.MouseMove += MouseMoveForm;
        lblDirectX.MouseUp += MouseUpForm;
        // 
        // lblLimitFPS
        // 
        lblLimitFPS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblLimitFPS.AutoSize = true;
        lblLimitFPS.BackColor = Color.Transparent;
        lblLimitFPS.ForeColor = Color.FromArgb(0, 185, 0);
        lblLimitFPS.Location = new Point(12, 196);
        lblLimitFPS.Name = StringTable.Get(-1820193092);
        lblLimitFPS.Size = new Size(42, 13);
        lblLimitFPS.TabIndex = 28;
        lblLimitFPS.Text = StringTable.Get(-1820193133);
        lblLimitFPS.MouseDown += MouseDownForm;
        lblLimitFPS.MouseMove += MouseMoveForm;
        lblLimitFPS.MouseUp += MouseUpForm;
        // 
        // dropDownRocketCam
        // 
        dropDownRocketCam.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        dropDownRocketCam.BackColor = Color.Black;
        dropDownRocketCam.DropDownStyle = ComboBoxStyle.DropDownList;
        dropDownRocketCam.FlatStyle = FlatStyle.Flat;
        dropDownRocketCam.ForeColor = Color.Lime;
        dropDownRocketCam.FormattingEnabled = true;
        dropDownRocketCam.Items.AddRange(new object[] { StringTable.Get(-1820193124), StringTable.Get(-1820193042), StringTable.Get(-1820193031), StringTable.Get(-1820193082), StringTable.Get(-1820193071), StringTable.Get(-1820193058), StringTable.Get(-1820193239) });
        dropDownRocketCam.Location = new Point(213, 168);
        dropDownRocketCam.Name = StringTable.Get(-1820193221);
        dropDownRocketCam.Size = new Size(126, 21);
        dropDownRocketCam.TabIndex = 29;
        // 
        // dropDownDirectX
        // 
        dropDownDirectX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        dropDownDirectX.BackColor = Color.Black;
        dropDownDirectX.DropDownStyle = ComboBoxStyle.DropDownList;
        dropDownDirectX.FlatStyle = FlatStyle.Flat;
        dropDownDirectX.ForeColor = Color.Lime;
        dropDownDirectX.FormattingEnabled = true;
        dropDownDirectX.Items.AddRange(new object[] { StringTable.Get(-1820195135), StringTable.Get(-1820195079), StringTable.Get(-1820195087), StringTable.Get(-1820195095), StringTable.Get(-1820195103), StringTable.Get(-1820195175), StringTable.Get(-1820195183) });
        dropDownDirectX.Location = new Point(213, 226);
        dropDownDirectX.Name = StringTable.Get(-1820193272);
        dropDownDirectX.Size = new Size(126, 21);
        dropDownDirectX.TabIndex = 30;
        // 
        // dropDownLimitFPS
        // 
        dropDownLimitFPS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        dropDownLimitFPS.BackColor = Color.Black;
        dropDownLimitFPS.DropDownStyle = ComboBoxStyle.DropDownList;
        dropDownLimitFPS.FlatStyle = FlatStyle.Flat;
        dropDownLimitFPS.ForeColor = Color.Lime;
        dropDownLimitFPS.FormattingEnabled = true;
        dropDownLimitFPS.Items.AddRange(new object[] { StringTable.Get(-1820193215), StringTable.Get(-1820170761), StringTable.Get(-1820193203), StringTable.Get(-1820170756), StringTable.Get(-1820193190), StringTable.Get(-1820170807), StringTable.Get(-1820193369), StringTable.Get(-1820193364) });
        dropDownLimitFPS.Location = new Point(213, 196);
        dropDownLimitFPS.Name = StringTable.Get(-1820193351);
        dropDownLimitFPS.Size = new Size(126, 21);
        dropDownLimitFPS.TabIndex = 31;
        // 
        // btnStartGame
        // 
        btnStartGame.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnStartGame.BackgroundImage = AppResources.ButtonBig;
        btnStartGame.FlatAppearance.BorderSize = 0;
        btnStartGame.FlatStyle = FlatStyle.Flat;
        btnStartGame.ForeColor = Color.LimeGreen;
        btnStartGame.Location = new Point(863, 654);
        btnStartGame.Name = StringTable.Get(-1820196619);
        btnStartGame.Size = new Size(133, 23);
        btnStartGame.TabIndex = 34;
        btnStartGame.Text = "START GAME";
        btnStartGame.UseVisualStyleBackColor = true;
        btnStartGame.Click += StartGame;
        btnStartGame.MouseEnter += EnterStartGameBtn;
        btnStartGame.MouseLeave += LeaveStartGameBtn;
        // 
        // btnEngine
        // 
        btnEngine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnEngine.BackgroundImage = AppResources.ButtonBig;
        btnEngine.FlatAppearance.BorderSize = 0;
        btnEngine.FlatStyle = FlatStyle.Flat;
        btnEngine.ForeColor = Color.LimeGreen;
        btnEngine.Location = new Point(12, 654);
        btnEngine.Name = StringTable.Get(-1820196640);
        btnEngine.Size = new Size(133, 23);
        btnEngine.TabIndex = 63;
        btnEngine.Text = "ENGINE";
        btnEngine.UseVisualStyleBackColor = true;
        btnEngine.Click += ReturnToMenu;
        btnEngine.MouseEnter += EnterEngineBtn;
        btnEngine.MouseLeave += LeaveEngineBtn;
        // 
        // lblCrates
        // 
        lblCrates.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblCrates.AutoSize = true;
        lblCrates.BackColor = Color.Transparent;
        lblCrates.ForeColor = Color.FromArgb(0, 185, 0);
        lblCrates.Location = new Point(38, 89);
        lblCrates.Name = StringTable.Get(-1820193736);
        lblCrates.Size = new Size(37, 13);
        lblCrates.TabIndex = 64;
        lblCrates.Text = StringTable.Get(-1820193784);
        lblCrates.Click += ToggleCrates;
        // 
        // lblUnitCount
        // 
        lblUnitCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblUnitCount.AutoSize = true;
        lblUnitCount.BackColor = Color.Transparent;
        lblUnitCount.ForeColor = Color.FromArgb(0, 185, 0);
        lblUnitCount.Location = new Point(38, 112);
        lblUnitCount.Name = StringTable.Get(-1820193765);
        lblUnitCount.Size = new Size(63, 13);
        lblUnitCount.TabIndex = 65;
        lblUnitCount.Text = StringTable.Get(-1820193688);
        lblUnitCount.Click += ToggleUnitCount;
        // 
        // lblCustomCountryBase
        // 
        lblCustomCountryBase.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblCustomCountryBase.AutoSize = true;
        lblCustomCountryBase.BackColor = Color.Transparent;
        lblCustomCountryBase.ForeColor = Color.FromArgb(0, 185, 0);
        lblCustomCountryBase.Location = new Point(38, 135);
        lblCustomCountryBase.Name = StringTable.Get(-1820193665);
        lblCustomCountryBase.Size = new Size(98, 13);
        lblCustomCountryBase.TabIndex = 66;
        lblCustomCountryBase.Text = StringTable.Get(-1820193716);
        lblCustomCountryBase.Click += ToggleCustomCountryBase;
        // 
        // lblFriendly
        // 
        lblFriendly.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblFriendly.AutoSize = true;
        lblFriendly.BackColor = Color.Transparent;
        lblFriendly.ForeColor = Color.FromArgb(0, 185, 0);
        lblFriendly.Location = new Point(236, 89);
        lblFriendly.Name = StringTable.Get(-1820191836);
        lblFriendly.Size = new Size(103, 13);
        lblFriendly.TabIndex = 67;
        lblFriendly.Text = StringTable.Get(-1820191869);
        lblFriendly.Click += ToggleFriendly;
        // 
        // lblNoSwap
        // 
        lblNoSwap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblNoSwap.AutoSize = true;
        lblNoSwap.BackColor = Color.Transparent;
        lblNoSwap.ForeColor = Color.FromArgb(0, 185, 0);
        lblNoSwap.Location = new Point(236, 112);
        lblNoSwap.Name = StringTable.Get(-1820191845);
        lblNoSwap.Size = new Size(74, 13);
        lblNoSwap.TabIndex = 68;
        lblNoSwap.Text = StringTable.Get(-1820191764);
        lblNoSwap.Click += ToggleNoSwap;
        // 
        // chkNoManDial
        // 
        chkNoManDial.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        chkNoManDial.AutoSize = true;
        chkNoManDial.BackColor = Color.Transparent;
        chkNoManDial.FlatStyle = FlatStyle.Flat;
        chkNoManDial.Location = new Point(218, 136);
        chkNoManDial.Name = StringTable.Get(-1820191801);
        chkNoManDial.Size = new Size(12, 11);
        chkNoManDial.TabIndex = 69;
        chkNoManDial.UseVisualStyleBackColor = false;
        // 
        // lblNoManDial
        // 
        lblNoManDial.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblNoManDial.AutoSize = true;
        lblNoManDial.BackColor = Color.Transparent;
        lblNoManDial.ForeColor = Color.FromArgb(0, 185, 0);
        lblNoManDial.Location = new Point(236, 135);
        lblNoManDial.Name = StringTable.Get(-1820191788);
        lblNoManDial.Size = new Size(58, 13);
        lblNoManDial.TabIndex = 70;
        lblNoManDial.Text = "NO MAN";
        lblNoManDial.Click += ToggleNoManDial;
        // 
        // lblMapAuthor
        // 
        lblMapAuthor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblMapAuthor.AutoSize = true;
        lblMapAuthor.BackColor = Color.Transparent;
        lblMapAuthor.Location = new Point(831, 638);
        lblMapAuthor.Name = StringTable.Get(-1820191944);
        lblMapAuthor.Size = new Size(102, 13);
        lblMapAuthor.TabIndex = 71;
        lblMapAuthor.Text = StringTable.Get(-1820191987);
        lblMapAuthor.MouseDown += MouseDownForm;
        lblMapAuthor.MouseMove += MouseMoveForm;
        lblMapAuthor.MouseUp += MouseUpForm;
        // 
        // lblMapName
        // 
        lblMapName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblMapName.AutoSize = true;
        lblMapName.BackColor = Color.Transparent;
        lblMapName.Location = new Point(455, 638);
        lblMapName.Name = StringTable.Get(-1820195934);
        lblMapName.Size = new Size(145, 13);
        lblMapName.TabIndex = 72;
        lblMapName.Text = StringTable.Get(-1820191899);
        lblMapName.MouseDown += MouseDownForm;
        lblMapName.MouseMove += MouseMoveForm;
        lblMapName.MouseUp += MouseUpForm;
        // 
        // lblMapCategory
        // 
        lblMapCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblMapCategory.AutoSize = true;
        lblMapCategory.BackColor = Color.Transparent;
        lblMapCategory.Location = new Point(242, 261);
        lblMapCategory.Name = StringTable.Get(-1820191931);
        lblMapCategory.Size = new Size(68, 13);
        lblMapCategory.TabIndex = 73;
        lblMapCategory.Text = StringTable.Get(-1820191909);
        lblMapCategory.MouseDown += MouseDownForm;
        lblMapCategory.MouseMove += MouseMoveForm;
        lblMapCategory.MouseUp += MouseUpForm;
        // 
        // cmbMapCategory
        // 
        cmbMapCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        cmbMapCategory.BackColor = Color.Black;
        cmbMapCategory.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbMapCategory.FlatStyle = FlatStyle.Flat;
        cmbMapCategory.ForeColor = Color.Lime;
        cmbMapCategory.FormattingEnabled = true;
        cmbMapCategory.Location = new Point(317, 258);
        cmbMapCategory.Name = StringTable.Get(-1820192086);
        cmbMapCategory.Size = new Size(126, 21);
        cmbMapCategory.TabIndex = 74;
        cmbMapCategory.SelectedIndexChanged += MapCategoryChanged;
        // 
        // lblNoMappackAiSettings
        // 
        lblNoMappackAiSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        lblNoMappackAiSettings.AutoSize = true;
        lblNoMappackAiSettings.BackColor = Color.Transparent;
        lblNoMappackAiSettings.ForeColor = Color.FromArgb(0, 185, 0);
        lblNoMappackAiSettings.Location = new Point(17, 63);
        lblNoMappackAiSettings.Name = StringTable.Get(-1820181394);
        lblNoMappackAiSettings.Size = new Size(65, 13);
        lblNoMappackAiSettings.TabIndex = 75;
        lblNoMappackAiSettings.Text = "No Mappack ▼";
        // 
        // drpNoMappack
        // 
        drpNoMappack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        drpNoMappack.BackColor = Color.Black;
        drpNoMappack.DropDownStyle = ComboBoxStyle.DropDownList;
        drpNoMappack.FlatStyle = FlatStyle.Flat;
        drpNoMappack.ForeColor = Color.Lime;
        drpNoMappack.FormattingEnabled = true;
        drpNoMappack.Items.AddRange(new object[] { StringTable.Get(-1820196261), StringTable.Get(-1820196443) });
        drpNoMappack.Location = new Point(218, 60);
        drpNoMappack.Name = StringTable.Get(-1820171005);
        drpNoMappack.Size = new Size(121, 21);
        drpNoMappack.TabIndex = 76;
        // 
        // pbTopBar
        // 
        pbTopBar.Image = AppResources.TopBar;
        pbTopBar.Location = new Point(0, 0);
        pbTopBar.Name = StringTable.Get(-1820196067);
        pbTopBar.Size = new Size(1018, 27);
        pbTopBar.TabIndex = 77;
        pbTopBar.TabStop = false;
        pbTopBar.MouseDown += MouseDownForm;
        pbTopBar.MouseMove += MouseMoveForm;
        pbTopBar.MouseUp += MouseUpForm;
        // 
        // MainForm2
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackgroundImage = AppResources.Background;
        ClientSize = new Size(1018, 681);
        ControlBox = false;
        Controls.Add(pbTopBar);
        Controls.Add(drpNoMappack);
        Controls.Add(lblNoMappackAiSettings);
        Controls.Add(cmbMapCategory);
        Controls.Add(lblMapCategory);
        Controls.Add(lblMapName);
        Controls.Add(lblMapAuthor);
        Controls.Add(lblNoManDial);
        Controls.Add(chkNoManDial);
        Controls.Add(lblNoSwap);
        Controls.Add(lblFriendly);
        Controls.Add(lblCustomCountryBase);
        Controls.Add(lblUnitCount);
        Controls.Add(lblCrates);
        Controls.Add(btnEngine);
        Controls.Add(btnStartGame);
        Controls.Add(dropDownLimitFPS);
        Controls.Add(dropDownDirectX);
        Controls.Add(dropDownRocketCam);
        Controls.Add(lblLimitFPS);
        Controls.Add(lblDirectX);
        Controls.Add(lblCoreSettings);
        Controls.Add(checkBoxNoSwap);
        Controls.Add(chkCustomCountryBase);
        Controls.Add(checkBoxHostCrates);
        Controls.Add(checkBoxHostUnitCount);
        Controls.Add(checkBoxHostFriendly);
        Controls.Add(lblSeparator);
        Controls.Add(lblMaps);
        Controls.Add(lbMapList);
        Controls.Add(pbMapPreview);
        Controls.Add(lblWindowTitle);
        Controls.Add(panelPlayers);
        ForeColor = Color.FromArgb(0, 185, 0);
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        Name = "MainForm2";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "LAN Game";
        Load += ExecuteAfterInitialization;
        MouseDown += MouseDownForm;
        MouseMove += MouseMoveForm;
        MouseUp += MouseUpForm;

        panelPlayers.ResumeLayout(false);
        panelPlayers.PerformLayout();
        ((ISupportInitialize)(pbMapPreview)).EndInit();
        ((ISupportInitialize)(pbTopBar)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    /// <summary>
    /// Method used for fetching player name controls.
    /// </summary>
    /// <param name="row">1-indexed player row to reference.</param>
    private EntryComboBox GetPlayerNameBox(int row)
    {
        // Maps a 1-based row to its control and returns null for anything outside 1 to 8. Callers
        // dereference the result without a check, so every row loop must stay in that range. The
        // four other Get…Box methods follow the same rule.
        switch (row)
        {
            case 1:
                return cmbPlayerName1;
            case 2:
                return cmbPlayerName2;
            case 3:
                return cmbPlayerName3;
            case 4:
                return cmbPlayerName4;
            case 5:
                return cmbPlayerName5;
            case 6:
                return cmbPlayerName6;
            case 7:
                return cmbPlayerName7;
            case 8:
                return cmbPlayerName8;
            default:
                return null;
        }
    }

    /// <summary>
    /// Method used for fetching side controls.
    /// </summary>
    /// <param name="row">1-indexed player row to reference.</param>
    private ComboBox GetSideBox(int row)
    {
        // Same row mapping as GetPlayerNameBox, for the side boxes.
        switch (row)
        {
            case 1:
                return cmbSide1;
            case 2:
                return cmbSide2;
            case 3:
                return cmbSide3;
            case 4:
                return cmbSide4;
            case 5:
                return cmbSide5;
            case 6:
                return cmbSide6;
            case 7:
                return cmbSide7;
            case 8:
                return cmbSide8;
            default:
                return null;
        }
    }

    /// <summary>
    /// Method used for fetching color controls.
    /// </summary>
    /// <param name="row">1-indexed player row to reference.</param>
    private ComboBox GetColorBox(int row)
    {
        // Same row mapping, for the colour boxes.
        switch (row)
        {
            case 1:
                return cmbColor1;
            case 2:
                return cmbColor2;
            case 3:
                return cmbColor3;
            case 4:
                return cmbColor4;
            case 5:
                return cmbColor5;
            case 6:
                return cmbColor6;
            case 7:
                return cmbColor7;
            case 8:
                return cmbColor8;
            default:
                return null;
        }
    }

    /// <summary>
    /// Method used for fetching starting location controls.
    /// </summary>
    /// <param name="row">1-indexed player row to reference.</param>
    private ComboBox GetStartBox(int row)
    {
        // Same row mapping, for the start boxes.
        switch (row)
        {
            case 1:
                return cmbStart1;
            case 2:
                return cmbStart2;
            case 3:
                return cmbStart3;
            case 4:
                return cmbStart4;
            case 5:
                return cmbStart5;
            case 6:
                return cmbStart6;
            case 7:
                return cmbStart7;
            case 8:
                return cmbStart8;
            default:
                return null;
        }
    }

    /// <summary>
    /// Method used for fetching team controls.
    /// </summary>
    /// <param name="row">1-indexed player row to reference.</param>
    private ComboBox GetTeamBox(int row)
    {
        // Same row mapping, for the team boxes.
        switch (row)
        {
            case 1:
                return cmbTeam1;
            case 2:
                return cmbTeam2;
            case 3:
                return cmbTeam3;
            case 4:
                return cmbTeam4;
            case 5:
                return cmbTeam5;
            case 6:
                return cmbTeam6;
            case 7:
                return cmbTeam7;
            case 8:
                return cmbTeam8;
            default:
                return null;
        }
    }

    /// <summary>
    /// Executed after the form has been loaded.
    /// </summary>
    private void ExecuteAfterInitialization(object sender, EventArgs e)
    {
        // Created on Load; the hover handlers call sndPlayer.Play and depend on this having run.
        sndPlayer = new SoundPlayer(AppResources.ButtonSound);

        // Selecting the first map raises MapSelectionChanged, which fills in the name, author and
        // preview. An empty category is skipped, because index 0 would not exist.
        if (lbMapList.Items.Count > 0)
            lbMapList.SelectedIndex = 0;
    }

    /// <summary>
    /// Reads the player controls into the player lists and refreshes the controls.
    /// </summary>
    private void PlayerSettingChanged(object sender, EventArgs e)
    {
        // False while RefreshPlayerControls sets control values, so the SelectedIndexChanged
        // events it causes do not read half-updated rows.
        if (!allowPlayerUpdate)
            return;

        // Humans always fill the first rows. Math.Max turns -1 (nothing selected) into 0, the same
        // value as the first item.
        for (int i = 0; i < humanPlayers.Count; i++)
        {
            int row = i + 1;
            PlayerSelection player = humanPlayers[i];

            player.Side = Math.Max(0, GetSideBox(row).SelectedIndex);
            player.StartingLocation = Math.Max(0, GetStartBox(row).SelectedIndex);
            player.Color = Math.Max(0, GetColorBox(row).SelectedIndex);
            player.Team = Math.Max(0, GetTeamBox(row).SelectedIndex);
        }

        // aiPlayers is rebuilt from scratch on every change, so its order always matches the row
        // order.
        aiPlayers.Clear();

        // Scans the rows after the humans, humanPlayers.Count + 1 to 8.
        for (int i = humanPlayers.Count; i < 8; i++)
        {
            int row = i + 1;
            ComboBox nameBox = GetPlayerNameBox(row);

            // Index 0 of an AI name list means no player. For example, if row 2 is set back to 0
            // while row 3 holds an AI, only row 3 is added here, and the refresh then moves it up
            // to row 2.
            if (nameBox.SelectedIndex > 0)
            {
                aiPlayers.Add(new PlayerSelection(nameBox.Text,
                    Math.Max(0, GetSideBox(row).SelectedIndex),
                    Math.Max(0, GetStartBox(row).SelectedIndex),
                    Math.Max(0, GetColorBox(row).SelectedIndex),
                    Math.Max(0, GetTeamBox(row).SelectedIndex)));
            }
        }

        // Writes the lists back so the rows show the packed, normalised state.
        RefreshPlayerControls();
    }

    /// <summary>
    /// Updates the player controls to show the contents of the player lists.
    /// </summary>
    private void RefreshPlayerControls()
    {
        // Setting Text or SelectedIndex below raises change events that would otherwise re-enter
        // PlayerSettingChanged.
        allowPlayerUpdate = false;

        for (int i = 0; i < humanPlayers.Count; i++)
        {
            int row = i + 1;
            PlayerSelection player = humanPlayers[i];
            EntryComboBox nameBox = GetPlayerNameBox(row);

            // Human rows become editable so the name can be shown as free text rather than as a
            // list item.
            nameBox.DropDownStyle = ComboBoxStyle.DropDown;
            nameBox.SetDropDownListMode(false);
            nameBox.Text = player.Name;
            GetSideBox(row).SelectedIndex = player.Side;
            GetStartBox(row).SelectedIndex = player.StartingLocation;
            GetTeamBox(row).SelectedIndex = player.Team;
            GetColorBox(row).SelectedIndex = player.Color;

            nameBox.Enabled = true;
            GetSideBox(row).Enabled = true;
            GetStartBox(row).Enabled = true;
            GetTeamBox(row).Enabled = true;
            GetColorBox(row).Enabled = true;
        }

        // Rows after the humans go back to list mode, where picking an item adds an AI.
        for (int row = humanPlayers.Count + 1; row < 9; row++)
        {
            GetPlayerNameBox(row).DropDownStyle = ComboBoxStyle.DropDownList;
            GetPlayerNameBox(row).SetDropDownListMode(true);
        }

        // AI rows come directly after the humans, in list order, with no gaps.
        for (int i = 0; i < aiPlayers.Count; i++)
        {
            int row = humanPlayers.Count + i + 1;
            PlayerSelection player = aiPlayers[i];

            // In list mode, setting Text selects the item with matching text, which restores the
            // chosen AI entry.
            GetPlayerNameBox(row).Text = player.Name;
            GetSideBox(row).SelectedIndex = player.Side;
            GetColorBox(row).SelectedIndex = player.Color;
            GetStartBox(row).SelectedIndex = player.StartingLocation;
            GetTeamBox(row).SelectedIndex = player.Team;

            GetPlayerNameBox(row).Enabled = true;
            GetSideBox(row).Enabled = true;
            GetStartBox(row).Enabled = true;
            GetTeamBox(row).Enabled = true;
            GetColorBox(row).Enabled = true;
        }

        // Example: one human and two AIs give 4, so rows 4 to 8 are cleared and only row 4's name
        // box stays enabled.
        int firstFreeRow = humanPlayers.Count + aiPlayers.Count + 1;

        for (int row = firstFreeRow; row < 9; row++)
        {
            // -1 clears the selection; PlayerSettingChanged reads it back as 0.
            GetPlayerNameBox(row).SelectedIndex = -1;
            GetSideBox(row).SelectedIndex = -1;
            GetStartBox(row).SelectedIndex = -1;
            GetTeamBox(row).SelectedIndex = -1;
            GetColorBox(row).SelectedIndex = -1;

            GetSideBox(row).Enabled = false;
            GetStartBox(row).Enabled = false;
            GetTeamBox(row).Enabled = false;
            GetColorBox(row).Enabled = false;
        }

        // The first free row can be used for adding another AI player
        if (firstFreeRow < 9)
            GetPlayerNameBox(firstFreeRow).Enabled = true;

        // Name boxes after the first free row are disabled, so AIs can only be added in order.
        for (int row = firstFreeRow + 1; row < 9; row++)
            GetPlayerNameBox(row).Enabled = false;

        // Every path through this method reaches this line, so updates are always re-enabled.
        allowPlayerUpdate = true;
    }

    /// <summary>
    /// Reloads the map list when the map category is changed.
    /// </summary>
    private void MapCategoryChanged(object sender, EventArgs e)
    {
        // Raised both by the user and by the constructor's SelectedIndex assignment.
        LoadMapList();
    }

    /// <summary>
    /// Fills the map list with the maps of the selected category.
    /// </summary>
    private void LoadMapList()
    {
        // Writes a fixed StringTable message to DebugLog before the list is rebuilt.
        DebugLog.Write(StringTable.Get(-1820191593));

        // The three lists are cleared and refilled together, so a list box index is valid for
        // mapPaths and mapAuthors as well.
        lbMapList.Items.Clear();
        mapPaths.Clear();
        mapAuthors.Clear();

        foreach (MapEntry map in AppData.Maps)
        {
            // Categories match by exact text, so a map appears only when its Category equals the
            // selected category string. No map is selected afterwards.
            if (map.Category != cmbMapCategory.Text)
                continue;

            lbMapList.Items.Add(map.Name);
            mapPaths.Add(map.Path);
            mapAuthors.Add(map.Author);
        }
    }

    /// <summary>
    /// Closes the form.
    /// </summary>
    private void ReturnToMenu(object sender, EventArgs e)
    {
        // When the form is shown with ShowDialog, setting DialogResult closes it and returns OK to
        // the caller. WriteSpawnFilesAndLaunch also reaches this through btnEngine.PerformClick.
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// The hover handlers swap the button image and play the sound on enter; the leave handlers
    /// restore the normal image.
    /// </summary>
    private void EnterEngineBtn(object sender, EventArgs e)
    {
        btnEngine.BackgroundImage = AppResources.ButtonBigHover;
        sndPlayer.Play();
    }

    private void LeaveEngineBtn(object sender, EventArgs e)
    {
        btnEngine.BackgroundImage = AppResources.ButtonBig;
    }

    private void EnterStartGameBtn(object sender, EventArgs e)
    {
        btnStartGame.BackgroundImage = AppResources.ButtonBigHover;
        sndPlayer.Play();
    }

    private void LeaveStartGameBtn(object sender, EventArgs e)
    {
        btnStartGame.BackgroundImage = AppResources.ButtonBig;
    }

    /// <summary>
    /// Shows the name, author and preview of the selected map.
    /// </summary>
    private void MapSelectionChanged(object sender, EventArgs e)
    {
        // -1 when nothing is selected, for example after the list was cleared.
        int index = lbMapList.SelectedIndex;

        if (index < 0)
        {
            lblMapName.Text = StringTable.Get(-1820191522);
            lblMapAuthor.Text = string.Empty;
            return;
        }

        // The index is valid for mapAuthors because LoadMapList fills the list box and the
        // parallel lists in the same loop.
        lblMapName.Text = StringTable.Get(-1820191175) + lbMapList.SelectedItem.ToString();
        lblMapAuthor.Text = StringTable.Get(-1820191224) + mapAuthors[index];

        // The preview path is the map path without its last three characters plus a fixed suffix.
        // For example, "a\b.xyz" becomes "a\b." followed by the suffix. A path shorter than three
        // characters would throw.
        string previewPath = mapPaths[index];
        previewPath = previewPath.Substring(0, previewPath.Length - 3) + StringTable.Get(-1820191210);

        // The previous image is kept until the new one is assigned, so the picture box never
        // points to a disposed image.
        Image previousImage = pbMapPreview.Image;
        // Paths are joined by plain concatenation, so AppPaths.GameDirectory and the relative map
        // path must fit together without an added separator.
        if (File.Exists(AppPaths.GameDirectory + previewPath))
            pbMapPreview.Image = Image.FromFile(AppPaths.GameDirectory + previewPath);
        else
            pbMapPreview.Image = AppResources.NoPreview;

        // Each preview is a new image, so the one it replaces is released with its file.
        if (previousImage != null)
            previousImage.Dispose();
    }

    /// <summary>
    /// Returns the opposite of the given value.
    /// </summary>
    private bool Invert(bool value)
    {
        // Used by the Toggle handlers below.
        return !value;
    }

    /// <summary>
    /// Each label's Click flips its neighbouring checkbox, so clicking the label text works like
    /// clicking the checkbox.
    /// </summary>
    private void ToggleCrates(object sender, EventArgs e)
    {
        checkBoxHostCrates.Checked = Invert(checkBoxHostCrates.Checked);
    }

    private void ToggleUnitCount(object sender, EventArgs e)
    {
        checkBoxHostUnitCount.Checked = Invert(checkBoxHostUnitCount.Checked);
    }

    private void ToggleCustomCountryBase(object sender, EventArgs e)
    {
        chkCustomCountryBase.Checked = Invert(chkCustomCountryBase.Checked);
    }

    private void ToggleFriendly(object sender, EventArgs e)
    {
        checkBoxHostFriendly.Checked = Invert(checkBoxHostFriendly.Checked);
    }

    private void ToggleNoSwap(object sender, EventArgs e)
    {
        checkBoxNoSwap.Checked = Invert(checkBoxNoSwap.Checked);
    }

    private void ToggleNoManDial(object sender, EventArgs e)
    {
        chkNoManDial.Checked = Invert(chkNoManDial.Checked);
    }

    /// <summary>
    /// Checks the selected map and starts the game on it.
    /// </summary>
    private void StartGame(object sender, EventArgs e)
    {
        // Nothing is launched without a selected map; a message is shown instead.
        if (lbMapList.SelectedIndex == -1)
        {
            new MessageDialog(StringTable.Get(-1820189824), StringTable.Get(-1820170894), MessageBoxButtons.OK).ShowDialog();
            return;
        }

        // The selected file's content is hashed and matched against the known maps, so a file that
        // matches no stored Md5 is refused.
        string md5 = ShellHelpers.ComputeFileMd5(AppPaths.GameDirectory + mapPaths[lbMapList.SelectedIndex]);
        // The first map in AppData.Maps with that checksum wins. Its Path, not the selected index,
        // decides which file is launched.
        MapEntry map = FindMapByMd5(md5);

        if (map == null)
        {
            new MessageDialog(StringTable.Get(-1820170934), StringTable.Get(-1820189843), MessageBoxButtons.OK).ShowDialog();
            return;
        }

        // Must run before the spawn file is written, because that file reads the resolved values
        // from the controls and lists.
        AssignRandomSelections(map.MaxPlayers);
        WriteSpawnFilesAndLaunch(map.Path);
    }

    /// <summary>
    /// Finds the map with the given MD5 checksum, or null if there is none.
    /// </summary>
    private MapEntry FindMapByMd5(string md5)
    {
        // Linear scan using ordinal, case-sensitive string equality, so ComputeFileMd5 must
        // produce the same text form as the stored Md5 values.
        foreach (MapEntry map in AppData.Maps)
        {
            if (map.Md5 == md5)
                return map;
        }

        return null;
    }

    /// <summary>
    /// Replaces every "Random" color, starting location and side with an actual value.
    /// </summary>
    /// <param name="maxPlayers">Number of starting locations on the map.</param>
    private void AssignRandomSelections(int maxPlayers)
    {
        // Writes a fixed StringTable message to DebugLog before any selection is resolved.
        DebugLog.Write(StringTable.Get(-1820190134));

        // Colours 1 to 8 match the eight non-zero items of the colour boxes; starts run from 1 to
        // the map's MaxPlayers.
        List<int> freeColors = new List<int>();
        List<int> freeStarts = new List<int>();

        for (int color = 1; color < 9; color++)
            freeColors.Add(color);

        for (int start = 1; start <= maxPlayers; start++)
            freeStarts.Add(start);

        List<PlayerSelection>[] playerLists = new List<PlayerSelection>[] { humanPlayers, aiPlayers };

        // Colours already chosen are removed first, so random picks cannot reuse them. Removing 0
        // or a value not in the list does nothing.
        foreach (List<PlayerSelection> players in playerLists)
        {
            foreach (PlayerSelection player in players)
                freeColors.Remove(player.Color);
        }

        foreach (List<PlayerSelection> players in playerLists)
        {
            foreach (PlayerSelection player in players)
            {
                // Only players still at 0 (random) get a colour here.
                if (player.Color != 0)
                    continue;

                // Example: a human with colour 3 and two AIs at 0 leave {1,2,4,5,6,7,8}; the first
                // AI takes one of 7 and the second one of the remaining 6.
                if (freeColors.Count > 1)
                {
                    int index = new Random().Next(freeColors.Count);
                    player.Color = freeColors[index];
                    freeColors.RemoveAt(index);
                }
                else
                {
                    player.Color = freeColors[0];
                    freeColors.Clear();
                }
            }
        }

        // Same two passes for starting locations. A chosen start above maxPlayers is not in the
        // list and stays unchanged.
        foreach (List<PlayerSelection> players in playerLists)
        {
            foreach (PlayerSelection player in players)
                freeStarts.Remove(player.StartingLocation);
        }

        foreach (List<PlayerSelection> players in playerLists)
        {
            foreach (PlayerSelection player in players)
            {
                if (player.StartingLocation != 0)
                    continue;

                // Free starts are handed out at random while more than one remains, and the last
                // one is taken directly.
                if (freeStarts.Count > 1)
                {
                    int index = new Random().Next(freeStarts.Count);
                    player.StartingLocation = freeStarts[index];
                    freeStarts.RemoveAt(index);
                }
                else if (freeStarts.Count == 1)
                {
                    player.StartingLocation = freeStarts[0];
                    freeStarts.Clear();
                }
                else
                {
                    // When no free start is left, Next(1, 8) returns 1 to 7, which may repeat a
                    // location already in use.
                    player.StartingLocation = new Random().Next(1, 8);
                }
            }
        }

        // Next(1, 4) yields 1, 2 or 3 for each player still at side 0.
        Random sideRandom = new Random();

        foreach (List<PlayerSelection> players in playerLists)
        {
            foreach (PlayerSelection player in players)
            {
                if (player.Side == 0)
                    player.Side = sideRandom.Next(1, 4);
            }
        }

        // Shows the resolved values. The spawn writer then reads cmbSide1, cmbColor1 and cmbTeam1
        // from these refreshed controls.
        RefreshPlayerControls();
    }

    /// <summary>
    /// Writes the spawn files for the given map, starts the game and waits until it has exited.
    /// </summary>
    /// <param name="mapPath">Path of the map file, relative to the game folder.</param>
    private void WriteSpawnFilesAndLaunch(string mapPath)
    {
        // Both spawn files are built from AppPaths.GameDirectory plus fixed names.
        string spawnMapPath = AppPaths.GameDirectory + StringTable.Get(-1820190358);
        string spawnIniPath = AppPaths.GameDirectory + StringTable.Get(-1820190337);

        // Old copies are deleted first; File.Copy without overwrite throws if the destination
        // exists.
        if (File.Exists(spawnMapPath))
            File.Delete(spawnMapPath);

        if (File.Exists(spawnIniPath))
            File.Delete(spawnIniPath);

        // A missing map file shows a message and then closes the form through btnEngine's click
        // handler.
        if (!File.Exists(AppPaths.GameDirectory + mapPath))
        {
            new MessageDialog(StringTable.Get(-1820190385) + Environment.NewLine + mapPath, StringTable.Get(-1820190542), MessageBoxButtons.OK).ShowDialog();
            btnEngine.PerformClick();
            return;
        }

        File.Copy(AppPaths.GameDirectory + mapPath, spawnMapPath);

        // Lines are a StringTable key plus a value. Booleans are written as "True" or "False".
        StreamWriter writer = new StreamWriter(File.Create(spawnIniPath));
        writer.WriteLine(StringTable.Get(-1820190577));
        // The name comes from AppPaths.PlayerName, not from the text in row 1.
        writer.WriteLine(StringTable.Get(-1820190562) + AppPaths.PlayerName);
        writer.WriteLine(StringTable.Get(-1820190486));
        // Side and colour are written as the box index minus 1, so item 1 becomes 0.
        writer.WriteLine(StringTable.Get(-1820190522) + (cmbSide1.SelectedIndex - 1));
        writer.WriteLine(StringTable.Get(-1820190510) + checkBoxHostFriendly.Checked);
        writer.WriteLine(StringTable.Get(-1820190681) + checkBoxHostUnitCount.Checked);
        writer.WriteLine(StringTable.Get(-1820190666) + dropDownRocketCam.SelectedIndex);
        writer.WriteLine(StringTable.Get(-1820190715) + drpNoMappack.SelectedIndex);
        writer.WriteLine(StringTable.Get(-1820190700) + (cmbColor1.SelectedIndex - 1));
        writer.WriteLine(StringTable.Get(-1820190617));
        writer.WriteLine(StringTable.Get(-1820190601) + chkCustomCountryBase.Checked);
        writer.WriteLine(StringTable.Get(-1820171040));
        writer.WriteLine(StringTable.Get(-1820188766));
        writer.WriteLine(StringTable.Get(-1820188741));
        // Frame limit and DirectX are written as the displayed item text, unlike the index-based
        // values.
        writer.WriteLine(StringTable.Get(-1820188791) + dropDownLimitFPS.Text);
        writer.WriteLine(StringTable.Get(-1820188774) + checkBoxHostCrates.Checked);
        writer.WriteLine(StringTable.Get(-1820188700));
        writer.WriteLine(StringTable.Get(-1820188678) + dropDownDirectX.Text);
        writer.WriteLine(StringTable.Get(-1820188727) + aiPlayers.Count);
        writer.WriteLine(StringTable.Get(-1820188712) + checkBoxNoSwap.Checked);
        writer.WriteLine(StringTable.Get(-1820171016));
        // A new non-negative random integer is written on each launch.
        writer.WriteLine(StringTable.Get(-1820188865) + new Random().Next());
        writer.WriteLine(StringTable.Get(-1820188917));
        writer.WriteLine(StringTable.Get(-1820188899));
        writer.WriteLine();

        // Collects human indexes ordered by colour 1 to 8, leaving out humans with any other
        // colour. Only its Count is used.
        List<int> humanOrder = new List<int>();
        for (int color = 1; color < 9; color++)
        {
            for (int i = 0; i < humanPlayers.Count; i++)
            {
                if (humanPlayers[i].Color == color)
                    humanOrder.Add(i);
            }
        }

        // Example: one human with colour 4 gives a count of 1, so the AIs are numbered from 2.
        int firstAiNumber = humanOrder.Count + 1;

        if (aiPlayers.Count > 0)
        {
            // Three sections follow, each with one line per AI numbered from firstAiNumber, in
            // aiPlayers order.
            writer.WriteLine(StringTable.Get(-1820189001));
            int playerNumber = firstAiNumber;
            foreach (PlayerSelection ai in aiPlayers)
            {
                // The AI's name is checked for two substrings in turn. The first match picks the
                // format, and any other name uses the third.
                if (ai.Name.Contains(StringTable.Get(-1820189048)))
                    writer.WriteLine(string.Format(StringTable.Get(-1820189035), playerNumber));
                else if (ai.Name.Contains(StringTable.Get(-1820188956)))
                    writer.WriteLine(string.Format(StringTable.Get(-1820188937), playerNumber));
                else
                    writer.WriteLine(string.Format(StringTable.Get(-1820188986), playerNumber));

                playerNumber++;
            }

            writer.WriteLine();
            writer.WriteLine(StringTable.Get(-1820188971));
            playerNumber = firstAiNumber;
            foreach (PlayerSelection ai in aiPlayers)
            {
                // The same format string, with a player number and a zero-based value, serves the
                // side, colour and location sections.
                writer.WriteLine(string.Format(StringTable.Get(-1820189138), playerNumber, ai.Side - 1));
                playerNumber++;
            }

            writer.WriteLine();
            writer.WriteLine(StringTable.Get(-1820189181));
            playerNumber = firstAiNumber;
            foreach (PlayerSelection ai in aiPlayers)
            {
                writer.WriteLine(string.Format(StringTable.Get(-1820189138), playerNumber, ai.Color - 1));
                playerNumber++;
            }
        }

        writer.WriteLine();

        // Group the player numbers by team
        List<int>[] teams = new List<int>[] { new List<int>(), new List<int>(), new List<int>(), new List<int>() };

        // The human is always player 1 and joins a team only when cmbTeam1 is at index 1 to 4.
        int humanTeam = cmbTeam1.SelectedIndex;
        if (humanTeam >= 1 && humanTeam <= 4)
            teams[humanTeam - 1].Add(1);

        // AIs are numbered as in the sections above, so the team entries refer to the same
        // players.
        int aiNumber = firstAiNumber;
        foreach (PlayerSelection ai in aiPlayers)
        {
            if (ai.Team >= 1 && ai.Team <= 4)
                teams[ai.Team - 1].Add(aiNumber);

            aiNumber++;
        }

        // For each team member, a header with its number is written, then one line per teammate
        // with a key from GetAllyKey and the teammate's zero-based number.
        foreach (List<int> team in teams)
        {
            foreach (int member in team)
            {
                writer.WriteLine(StringTable.Get(-1820189161) + member + StringTable.Get(-1820189086));

                // Example: in team {1,3,4}, member 3 gets ally 1 at key index 0 with value 0,
                // skips itself, and gets ally 4 at key index 1 with value 3.
                bool passedSelf = false;
                for (int i = 0; i < team.Count; i++)
                {
                    int ally = team[i];

                    if (ally == member)
                        passedSelf = true;
                    else
                        writer.WriteLine(string.Format(StringTable.Get(-1820189072), GetAllyKey(i, passedSelf), ally - 1));
                }

                writer.WriteLine();
            }
        }

        // Locations are numbered humans first, then AIs, matching the player numbering used above.
        int locationNumber = 1;
        writer.WriteLine(StringTable.Get(-1820189111));

        foreach (PlayerSelection human in humanPlayers)
        {
            writer.WriteLine(string.Format(StringTable.Get(-1820189138), locationNumber, human.StartingLocation - 1));
            locationNumber++;
        }

        foreach (PlayerSelection ai in aiPlayers)
        {
            writer.WriteLine(string.Format(StringTable.Get(-1820189138), locationNumber, ai.StartingLocation - 1));
            locationNumber++;
        }

        writer.WriteLine();
        writer.WriteLine();
        // Closing flushes the buffered lines and releases the file before the game is started.
        writer.Close();

        // When checked, the contents of another game file are appended to the copied map.
        // File.Open with FileMode.Open throws if that file is missing.
        if (chkNoManDial.Checked)
        {
            StreamReader reader = new StreamReader(File.Open(AppPaths.GameDirectory + StringTable.Get(-1820189278), FileMode.Open));
            StreamWriter mapWriter = new StreamWriter(spawnMapPath, true);
            mapWriter.Write(reader.ReadToEnd());
            reader.Close();
            mapWriter.Close();
        }

        DebugLog.Write(StringTable.Get(-1820189254));

        // UseShellExecute is false, so the executable is started directly; its arguments join
        // fixed pieces with AppPaths.GameDirectory.
        Process gameProcess = new Process();
        gameProcess.StartInfo.FileName = AppPaths.GameDirectory + StringTable.Get(-1820189213);
        gameProcess.StartInfo.UseShellExecute = false;
        gameProcess.StartInfo.Arguments = StringTable.Get(-1820189204) + AppPaths.GameDirectory + StringTable.Get(-1820189188);
        gameProcess.Start();

        // ProcessorAffinity is a bitmask, so 2 restricts the game to the second logical processor.
        // It is set only on multi-processor machines and only after Start, because the process
        // must exist first.
        if (Environment.ProcessorCount > 1)
            gameProcess.ProcessorAffinity = new IntPtr(2);

        // The form is hidden, and AppPaths.IsGameRunning stays true until the wait below ends.
        Hide();
        AppPaths.IsGameRunning = true;

        // The name is the first four characters of the executable string plus another StringTable
        // piece, because GetProcessesByName takes a process name rather than a path.
        string processName = StringTable.Get(-1820189213).Substring(0, 4) + StringTable.Get(-1820171063);
        DebugLog.Write(StringTable.Get(-1820189226) + processName + StringTable.Get(-1820189397));

        Process[] runningProcesses;
        // Runs on the calling thread and returns only when no process with that name remains, or
        // at once if none is found.
        do
        {
            runningProcesses = Process.GetProcessesByName(processName);
        }
        while (runningProcesses.Length != 0);

        DebugLog.Write(StringTable.Get(-1820189417));
        // Reset only after the wait, so IsGameRunning covers the whole time the game runs.
        AppPaths.IsGameRunning = false;
    }

    /// <summary>
    /// Returns the key used for the ally at the given position of a team.
    /// </summary>
    /// <param name="index">Position of the ally in the team.</param>
    /// <param name="passedSelf">True if the player itself comes before the ally in the team.</param>
    private string GetAllyKey(int index, bool passedSelf)
    {
        // Once the player has been passed in the team, later positions shift down by one, so
        // allies are numbered 0, 1, 2… without a gap for the player.
        if (passedSelf)
            index--;

        // Positions 0 to 6 map to seven fixed keys. A larger position falls back to a prefix
        // followed by the number.
        switch (index)
        {
            case 0:
                return StringTable.Get(-1820189348);
            case 1:
                return StringTable.Get(-1820189526);
            case 2:
                return StringTable.Get(-1820189520);
            case 3:
                return StringTable.Get(-1820189508);
            case 4:
                return StringTable.Get(-1820189559);
            case 5:
                return StringTable.Get(-1820189546);
            case 6:
                return StringTable.Get(-1820189540);
            default:
                return StringTable.Get(-1820193902) + index;
        }
    }

    /// <summary>
    /// Row 1 always holds the human, so its list is closed as soon as it opens and the typed name
    /// stays.
    /// </summary>
    private void PlayerName1DropDown(object sender, EventArgs e)
    {
        cmbPlayerName1.DroppedDown = false;
    }

    /// <summary>
    /// Rows 2 to 8 close their list only when the row belongs to a human, that is, when
    /// humanPlayers has more entries than the row number minus one.
    /// </summary>
    private void PlayerName2DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 1)
            cmbPlayerName2.DroppedDown = false;
    }

    private void PlayerName3DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 2)
            cmbPlayerName3.DroppedDown = false;
    }

    private void PlayerName4DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 3)
            cmbPlayerName4.DroppedDown = false;
    }

    private void PlayerName5DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 4)
            cmbPlayerName5.DroppedDown = false;
    }

    private void PlayerName6DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 5)
            cmbPlayerName6.DroppedDown = false;
    }

    /// <summary>
    /// Same check for row 7, with a threshold of 6.
    /// </summary>
    private void PlayerName7DragDrop(object sender, DragEventArgs e)
    {
        if (humanPlayers.Count > 6)
            cmbPlayerName7.DroppedDown = false;
    }

    private void PlayerName8DropDown(object sender, EventArgs e)
    {
        if (humanPlayers.Count > 7)
            cmbPlayerName8.DroppedDown = false;
    }

    /// <summary>
    /// Name changes go through the same read-and-refresh path as the other row settings.
    /// </summary>
    private void PlayerNameChanged(object sender, EventArgs e)
    {
        PlayerSettingChanged(sender, e);
    }

    private void MouseDownForm(object sender, MouseEventArgs e)
    {
        // e.X and e.Y are relative to the control that raised the event, so the press point is
        // stored in that control's coordinates.
        currentlyBeingDragged = true;
        dragCursorPoint = new Point(e.X, e.Y);
    }

    private void MouseMoveForm(object sender, MouseEventArgs e)
    {
        if (!currentlyBeingDragged)
            return;

        // The form moves by the cursor's offset from the press point. The control moves with the
        // form, so the press point stays under the cursor and each move adds only the new mouse
        // motion.
        Point newLocation = Location;
        newLocation.X += e.X - dragCursorPoint.X;
        newLocation.Y += e.Y - dragCursorPoint.Y;
        Location = newLocation;
    }

    private void MouseUpForm(object sender, MouseEventArgs e)
    {
        // Ends dragging, so moves without a held button do nothing.
        if (currentlyBeingDragged)
            currentlyBeingDragged = false;
    }

    private delegate void TextPairHandler(string first, string second);

    private delegate void SelectionListHandler(string text, List<PlayerSelection> players);

    private delegate void TextHandler(string text);

    private delegate void TextListHandler(List<string> texts, string text);
}
