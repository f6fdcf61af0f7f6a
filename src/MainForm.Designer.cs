using System.Windows.Forms;
using System.Drawing;
using System;

partial class MainForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.chatList = new System.Windows.Forms.ListBox();
        this.userList = new System.Windows.Forms.ListBox();
        this.userListLabel = new System.Windows.Forms.Label();
        this.gameList = new System.Windows.Forms.ListBox();
        this.chatLabel = new System.Windows.Forms.Label();
        this.gamesLabel = new System.Windows.Forms.Label();
        this.chatInput = new System.Windows.Forms.TextBox();
        this.joinButton = new System.Windows.Forms.Button();
        this.hostButton = new System.Windows.Forms.Button();
        this.resetButton = new System.Windows.Forms.Button();
        this.gameInfoLabel = new System.Windows.Forms.Label();
        this.gameInfoPanel = new System.Windows.Forms.Panel();
        this.versionLabel = new System.Windows.Forms.Label();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.groupLabel = new System.Windows.Forms.Label();
        this.statusLabel = new System.Windows.Forms.Label();
        this.mapLabel = new System.Windows.Forms.Label();
        this.portLabel = new System.Windows.Forms.Label();
        this.hostLabel = new System.Windows.Forms.Label();
        this.exitButton = new System.Windows.Forms.Button();
        this.refreshButton = new System.Windows.Forms.Button();
        this.titleBar = new System.Windows.Forms.PictureBox();
        this.gameInfoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.titleBar)).BeginInit();
        this.SuspendLayout();
        // 
        // chatList
        // 
        this.chatList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chatList.BackColor = System.Drawing.Color.Black;
        this.chatList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.chatList.ForeColor = System.Drawing.Color.LimeGreen;
        this.chatList.FormattingEnabled = true;
        this.chatList.Location = new System.Drawing.Point(236, 53);
        this.chatList.Name = "chatList";
        this.chatList.Size = new System.Drawing.Size(526, 496);
        this.chatList.TabIndex = 0;
        this.chatList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawChatItem);
        this.chatList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.OnMeasureChatItem);
        this.chatList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.chatList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.chatList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // userList
        // 
        this.userList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.userList.BackColor = System.Drawing.Color.Black;
        this.userList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.userList.ForeColor = System.Drawing.Color.LimeGreen;
        this.userList.FormattingEnabled = true;
        this.userList.Location = new System.Drawing.Point(768, 53);
        this.userList.Name = "userList";
        this.userList.Size = new System.Drawing.Size(236, 496);
        this.userList.TabIndex = 1;
        this.userList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.userList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.userList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // userListLabel
        // 
        this.userListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.userListLabel.AutoSize = true;
        this.userListLabel.BackColor = System.Drawing.Color.Transparent;
        this.userListLabel.Location = new System.Drawing.Point(768, 36);
        this.userListLabel.Name = "userListLabel";
        this.userListLabel.Size = new System.Drawing.Size(44, 13);
        this.userListLabel.TabIndex = 2;
        this.userListLabel.Text = "User List";
        this.userListLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.userListLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.userListLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // gameList
        // 
        this.gameList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.gameList.BackColor = System.Drawing.Color.Black;
        this.gameList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gameList.ForeColor = System.Drawing.Color.LimeGreen;
        this.gameList.FormattingEnabled = true;
        this.gameList.Location = new System.Drawing.Point(6, 53);
        this.gameList.Name = "gameList";
        this.gameList.Size = new System.Drawing.Size(228, 301);
        this.gameList.TabIndex = 3;
        this.gameList.SelectedIndexChanged += new System.EventHandler(this.OnGameSelected);
        this.gameList.DoubleClick += new System.EventHandler(this.JoinSelectedGame);
        // 
        // chatLabel
        // 
        this.chatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chatLabel.AutoSize = true;
        this.chatLabel.BackColor = System.Drawing.Color.Transparent;
        this.chatLabel.Location = new System.Drawing.Point(237, 34);
        this.chatLabel.Name = "chatLabel";
        this.chatLabel.Size = new System.Drawing.Size(82, 13);
        this.chatLabel.TabIndex = 4;
        this.chatLabel.Text = "Chat && Status";
        this.chatLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.chatLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.chatLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // gamesLabel
        // 
        this.gamesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.gamesLabel.AutoSize = true;
        this.gamesLabel.BackColor = System.Drawing.Color.Transparent;
        this.gamesLabel.Location = new System.Drawing.Point(3, 36);
        this.gamesLabel.Name = "gamesLabel";
        this.gamesLabel.Size = new System.Drawing.Size(43, 13);
        this.gamesLabel.TabIndex = 5;
        this.gamesLabel.Text = "Games";
        this.gamesLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.gamesLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.gamesLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // chatInput
        // 
        this.chatInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chatInput.BackColor = System.Drawing.Color.Black;
        this.chatInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.chatInput.ForeColor = System.Drawing.Color.LimeGreen;
        this.chatInput.Location = new System.Drawing.Point(236, 557);
        this.chatInput.Name = "chatInput";
        this.chatInput.Size = new System.Drawing.Size(526, 20);
        this.chatInput.TabIndex = 6;
        this.chatInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnChatKeyPress);
        // 
        // joinButton
        // 
        this.joinButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.joinButton.BackColor = System.Drawing.Color.Black;
        this.joinButton.BackgroundImage = AppResources.ButtonNormal();
        this.joinButton.FlatAppearance.BorderSize = 0;
        this.joinButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.joinButton.ForeColor = System.Drawing.Color.LimeGreen;
        this.joinButton.Location = new System.Drawing.Point(6, 554);
        this.joinButton.Name = "joinButton";
        this.joinButton.Size = new System.Drawing.Size(97, 23);
        this.joinButton.TabIndex = 7;
        this.joinButton.Text = "Join Game";
        this.joinButton.UseVisualStyleBackColor = false;
        this.joinButton.Click += new System.EventHandler(this.OnNewGameClick);
        this.joinButton.MouseEnter += new System.EventHandler(this.OnJoinButtonEnter);
        this.joinButton.MouseLeave += new System.EventHandler(this.OnJoinButtonLeave);
        // 
        // hostButton
        // 
        this.hostButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.hostButton.BackColor = System.Drawing.Color.Black;
        this.hostButton.BackgroundImage = AppResources.ButtonNormal();
        this.hostButton.FlatAppearance.BorderSize = 0;
        this.hostButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.hostButton.ForeColor = System.Drawing.Color.LimeGreen;
        this.hostButton.Location = new System.Drawing.Point(133, 554);
        this.hostButton.Name = "hostButton";
        this.hostButton.Size = new System.Drawing.Size(97, 23);
        this.hostButton.TabIndex = 8;
        this.hostButton.Text = "Host a Game";
        this.hostButton.UseVisualStyleBackColor = false;
        this.hostButton.Click += new System.EventHandler(this.OnHostButtonClick);
        this.hostButton.MouseEnter += new System.EventHandler(this.OnHostButtonEnter);
        this.hostButton.MouseLeave += new System.EventHandler(this.OnHostButtonLeave);
        // 
        // resetButton
        // 
        this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.resetButton.BackColor = System.Drawing.Color.Black;
        this.resetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.resetButton.ForeColor = System.Drawing.Color.LimeGreen;
        this.resetButton.Location = new System.Drawing.Point(767, 554);
        this.resetButton.Name = "resetButton";
        this.resetButton.Size = new System.Drawing.Size(75, 23);
        this.resetButton.TabIndex = 9;
        this.resetButton.Text = "Reset UI";
        this.resetButton.UseVisualStyleBackColor = false;
        this.resetButton.Click += new System.EventHandler(this.OnSendClick);
        this.resetButton.MouseEnter += new System.EventHandler(this.OnResetButtonEnter);
        this.resetButton.MouseLeave += new System.EventHandler(this.OnResetButtonLeave);
        // 
        // gameInfoLabel
        // 
        this.gameInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.gameInfoLabel.AutoSize = true;
        this.gameInfoLabel.BackColor = System.Drawing.Color.Transparent;
        this.gameInfoLabel.Location = new System.Drawing.Point(3, 366);
        this.gameInfoLabel.Name = "gameInfoLabel";
        this.gameInfoLabel.Size = new System.Drawing.Size(93, 13);
        this.gameInfoLabel.TabIndex = 10;
        this.gameInfoLabel.Text = "Game Information";
        this.gameInfoLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.gameInfoLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.gameInfoLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // gameInfoPanel
        // 
        this.gameInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.gameInfoPanel.BackgroundImage = AppResources.InfoPanel();
        this.gameInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gameInfoPanel.Controls.Add(this.versionLabel);
        this.gameInfoPanel.Controls.Add(this.passwordLabel);
        this.gameInfoPanel.Controls.Add(this.groupLabel);
        this.gameInfoPanel.Controls.Add(this.statusLabel);
        this.gameInfoPanel.Controls.Add(this.mapLabel);
        this.gameInfoPanel.Controls.Add(this.portLabel);
        this.gameInfoPanel.Controls.Add(this.hostLabel);
        this.gameInfoPanel.Location = new System.Drawing.Point(6, 383);
        this.gameInfoPanel.Name = "gameInfoPanel";
        this.gameInfoPanel.Size = new System.Drawing.Size(224, 166);
        this.gameInfoPanel.TabIndex = 11;
        this.gameInfoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.gameInfoPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.gameInfoPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // versionLabel
        // 
        this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.versionLabel.AutoSize = true;
        this.versionLabel.BackColor = System.Drawing.Color.Transparent;
        this.versionLabel.Location = new System.Drawing.Point(6, 142);
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.Size = new System.Drawing.Size(101, 13);
        this.versionLabel.TabIndex = 18;
        this.versionLabel.Text = "Universal Launcher";
        this.versionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.versionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.versionLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // passwordLabel
        // 
        this.passwordLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
        this.passwordLabel.Location = new System.Drawing.Point(6, 121);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(92, 13);
        this.passwordLabel.TabIndex = 17;
        this.passwordLabel.Text = "Password: None";
        this.passwordLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.passwordLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.passwordLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // groupLabel
        // 
        this.groupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.groupLabel.AutoSize = true;
        this.groupLabel.BackColor = System.Drawing.Color.Transparent;
        this.groupLabel.Location = new System.Drawing.Point(6, 99);
        this.groupLabel.Name = "groupLabel";
        this.groupLabel.Size = new System.Drawing.Size(172, 13);
        this.groupLabel.TabIndex = 16;
        this.groupLabel.Text = "Group: OFFLINE N/A";
        this.groupLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.groupLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.groupLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // statusLabel
        // 
        this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.statusLabel.AutoSize = true;
        this.statusLabel.BackColor = System.Drawing.Color.Transparent;
        this.statusLabel.Location = new System.Drawing.Point(6, 76);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(155, 13);
        this.statusLabel.TabIndex = 15;
        this.statusLabel.Text = "Status: OFFLINE N/A";
        this.statusLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.statusLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.statusLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // mapLabel
        // 
        this.mapLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.mapLabel.AutoSize = true;
        this.mapLabel.BackColor = System.Drawing.Color.Transparent;
        this.mapLabel.Location = new System.Drawing.Point(6, 54);
        this.mapLabel.Name = "mapLabel";
        this.mapLabel.Size = new System.Drawing.Size(150, 13);
        this.mapLabel.TabIndex = 14;
        this.mapLabel.Text = "Game Map: SOS TestBed";
        this.mapLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.mapLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.mapLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // portLabel
        // 
        this.portLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.portLabel.AutoSize = true;
        this.portLabel.BackColor = System.Drawing.Color.Transparent;
        this.portLabel.Location = new System.Drawing.Point(6, 32);
        this.portLabel.Name = "portLabel";
        this.portLabel.Size = new System.Drawing.Size(79, 13);
        this.portLabel.TabIndex = 13;
        this.portLabel.Text = "Port: OFFLINE";
        this.portLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.portLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.portLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // hostLabel
        // 
        this.hostLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.hostLabel.AutoSize = true;
        this.hostLabel.BackColor = System.Drawing.Color.Transparent;
        this.hostLabel.Location = new System.Drawing.Point(6, 10);
        this.hostLabel.Name = "hostLabel";
        this.hostLabel.Size = new System.Drawing.Size(118, 13);
        this.hostLabel.TabIndex = 12;
        this.hostLabel.Text = "Host: WOLSERVER.dll";
        this.hostLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.hostLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.hostLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // exitButton
        // 
        this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.exitButton.BackColor = System.Drawing.Color.White;
        this.exitButton.BackgroundImage = AppResources.ButtonNormal();
        this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
        this.exitButton.FlatAppearance.BorderSize = 0;
        this.exitButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Goldenrod;
        this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
        this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.exitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.exitButton.ForeColor = System.Drawing.Color.LimeGreen;
        this.exitButton.Location = new System.Drawing.Point(907, 554);
        this.exitButton.Name = "exitButton";
        this.exitButton.Size = new System.Drawing.Size(97, 23);
        this.exitButton.TabIndex = 52;
        this.exitButton.Text = "Exit";
        this.exitButton.UseVisualStyleBackColor = false;
        this.exitButton.Click += new System.EventHandler(this.OnExitClick);
        this.exitButton.MouseEnter += new System.EventHandler(this.OnExitButtonEnter);
        this.exitButton.MouseLeave += new System.EventHandler(this.OnExitButtonLeave);
        // 
        // refreshButton
        // 
        this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.refreshButton.BackColor = System.Drawing.Color.Black;
        this.refreshButton.BackgroundImage = AppResources.RefreshNormal();
        this.refreshButton.FlatAppearance.BorderSize = 0;
        this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.refreshButton.ForeColor = System.Drawing.Color.LimeGreen;
        this.refreshButton.Location = new System.Drawing.Point(155, 356);
        this.refreshButton.Name = "refreshButton";
        this.refreshButton.Size = new System.Drawing.Size(75, 23);
        this.refreshButton.TabIndex = 53;
        this.refreshButton.Text = "Refresh";
        this.refreshButton.UseVisualStyleBackColor = false;
        this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
        this.refreshButton.MouseEnter += new System.EventHandler(this.OnRefreshButtonEnter);
        this.refreshButton.MouseLeave += new System.EventHandler(this.OnRefreshButtonLeave);
        // 
        // titleBar
        // 
        this.titleBar.Image = AppResources.TitleBar;
        this.titleBar.Location = new System.Drawing.Point(0, 0);
        this.titleBar.Name = "titleBar";
        this.titleBar.Size = new System.Drawing.Size(1008, 27);
        this.titleBar.TabIndex = 54;
        this.titleBar.TabStop = false;
        this.titleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.titleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.titleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        // 
        // Launcher
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = AppResources.Background;
        this.ClientSize = new System.Drawing.Size(1008, 582);
        this.ControlBox = false;
        this.Controls.Add(this.titleBar);
        this.Controls.Add(this.refreshButton);
        this.Controls.Add(this.exitButton);
        this.Controls.Add(this.gameInfoPanel);
        this.Controls.Add(this.gameInfoLabel);
        this.Controls.Add(this.resetButton);
        this.Controls.Add(this.hostButton);
        this.Controls.Add(this.joinButton);
        this.Controls.Add(this.chatInput);
        this.Controls.Add(this.gamesLabel);
        this.Controls.Add(this.chatLabel);
        this.Controls.Add(this.gameList);
        this.Controls.Add(this.userListLabel);
        this.Controls.Add(this.userList);
        this.Controls.Add(this.chatList);
        this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "Launcher";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = " Game Wrangler";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragStart);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnDragMove);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDragEnd);
        this.gameInfoPanel.ResumeLayout(false);
        this.gameInfoPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.titleBar)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
    private ListBox chatList;
    private ListBox userList;
    private Label userListLabel;
    private ListBox gameList;
    private Label chatLabel;
    private Label gamesLabel;
    private TextBox chatInput;
    private Button joinButton;
    private Button hostButton;
    private Button resetButton;
    private Label gameInfoLabel;
    private Panel gameInfoPanel;
    private Label statusLabel;
    private Label mapLabel;
    private Label portLabel;
    private Label hostLabel;
    private Button exitButton;
    private Label groupLabel;
    private Label versionLabel;
    private Label passwordLabel;
    private Button refreshButton;
    private PictureBox titleBar;
}
