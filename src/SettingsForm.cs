/*
 * Shows a borderless settings dialog for a game install. On load it fills sliders, check boxes and
 * a resolution list from the AppConfig singleton and from whether certain files exist in
 * AppPaths.GameDirectory. On Save it parses the chosen resolution and writes every value back
 * through AppConfig.Save. It then adds or removes game-directory files to match the check boxes
 * and passes a window-size state to Activation. Several check boxes are stored inverted, and the
 * forceHighColor flag set during load steers both the resolution list and the save path.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

public sealed class SettingsForm : Form
{
    private System.ComponentModel.IContainer components;

	private Label lblAudioHeader;
	private Label lblMusicVolume;
	private Label lblEffectVolume;
	private Label lblVoiceVolume;
	private TrackBar tbMusicVolume;
	private Label lblMusicValue;
	private Label lblEffectValue;
	private TrackBar tbEffectVolume;
	private Label lblVoiceValue;
	private TrackBar tbVoiceVolume;
	private Label lblSeparatorHorizontal;
	private Label lblVideoHeader;
	private Label lblAnisotropicValue;
	private TrackBar tbAnisotropic;
	private Label lblFilteringValue;
	private TrackBar tbFiltering;
	private Label lblAnisotropic;
	private Label lblFiltering;
	private Label lblLoadingMap;
	private CheckBox cbLoadingMap;
	private CheckBox cbRenderer;
	private Label lblRenderer;
	private CheckBox cbSafeMode;
	private Label lblSafeMode;
	private CheckBox cbModelScaling;
	private Label lblModelScaling;
	private Label lblSeparatorVertical;
	private Label lblMusicSwitch;
	private CheckBox cbKey;
	private Label lblKey;
	private CheckBox cbPalette;
	private Label lblPalette;
	private CheckBox cbLanguage;
	private Label lblLanguage;
	private CheckBox cbLegacySfx;
	private Label lblLegacySfx;
	private Button btnCancel;
    private Button btnSave;
	private CheckBox cbVsync;
	private Label lblVsync;
	private Label lblResolution;
	private ComboBox cmbResolution;
	private PictureBox picTitle;
	/// <summary>
	/// Created in SettingsForm_Load, so the hover handlers that play it depend on Load having run
	/// first.
	/// </summary>
	private SoundPlayer clickSound;
	/// <summary>
	/// Set only when AppPaths.ForceOpenGl applies on Windows 8 or later or in compatibility mode.
	/// It makes LoadResolutions use the 32 query and stops Save from deleting ddraw.dll.
	/// </summary>
	private bool forceHighColor = false;
    /// <summary>
    /// Shared by every control wired to the Drag_ handlers; dragStart is in the coordinates of
    /// whichever control was pressed.
    /// </summary>
    private bool dragging = false;
    private Point dragStart;

    public SettingsForm()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Volume sliders keep the TrackBar default range of 0 to 10, filtering runs 0 to 2 and
	/// anisotropic 0 to 6. Most labels, the title image and the form share the three Drag_
	/// handlers, which move the window because FormBorderStyle.None leaves no title bar.
	/// </summary>
	private void InitializeComponent()
	{
		this.lblAudioHeader = new Label();
		this.lblMusicVolume = new Label();
		this.lblEffectVolume = new Label();
		this.lblVoiceVolume = new Label();
		this.tbMusicVolume = new TrackBar();
		this.lblMusicValue = new Label();
		this.lblEffectValue = new Label();
		this.tbEffectVolume = new TrackBar();
		this.lblVoiceValue = new Label();
		this.tbVoiceVolume = new TrackBar();
		this.lblSeparatorHorizontal = new Label();
		this.lblVideoHeader = new Label();
		this.lblAnisotropicValue = new Label();
		this.tbAnisotropic = new TrackBar();
		this.lblFilteringValue = new Label();
		this.tbFiltering = new TrackBar();
		this.lblAnisotropic = new Label();
		this.lblFiltering = new Label();
		this.lblLoadingMap = new Label();
		this.cbLoadingMap = new CheckBox();
		this.cbRenderer = new CheckBox();
		this.lblRenderer = new Label();
		this.cbSafeMode = new CheckBox();
		this.lblSafeMode = new Label();
		this.cbModelScaling = new CheckBox();
		this.lblModelScaling = new Label();
		this.lblSeparatorVertical = new Label();
		this.lblMusicSwitch = new Label();
		this.cbKey = new CheckBox();
		this.lblKey = new Label();
		this.cbPalette = new CheckBox();
		this.lblPalette = new Label();
		this.cbLanguage = new CheckBox();
		this.lblLanguage = new Label();
		this.cbLegacySfx = new CheckBox();
		this.lblLegacySfx = new Label();
		this.btnCancel = new Button();
		this.btnSave = new Button();
		this.cbVsync = new CheckBox();
		this.lblVsync = new Label();
		this.lblResolution = new Label();
		this.cmbResolution = new ComboBox();
		this.picTitle = new PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.tbMusicVolume)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tbEffectVolume)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tbVoiceVolume)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tbAnisotropic)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tbFiltering)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
		base.SuspendLayout();
		this.lblAudioHeader.AutoSize = true;
		this.lblAudioHeader.BackColor = Color.Transparent;
		this.lblAudioHeader.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblAudioHeader.Location = new Point(263, 36);
		this.lblAudioHeader.Name = "label1";
		this.lblAudioHeader.Size = new Size(34, 13);
		this.lblAudioHeader.TabIndex = 0;
		this.lblAudioHeader.Text = "Main";
		this.lblAudioHeader.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblAudioHeader.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblAudioHeader.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblMusicVolume.AutoSize = true;
		this.lblMusicVolume.BackColor = Color.Transparent;
		this.lblMusicVolume.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblMusicVolume.Location = new Point(285, 58);
		this.lblMusicVolume.Name = "label2";
		this.lblMusicVolume.Size = new Size(73, 13);
		this.lblMusicVolume.TabIndex = 1;
		this.lblMusicVolume.Text = "Music Volume";
		this.lblMusicVolume.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblMusicVolume.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblMusicVolume.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblEffectVolume.AutoSize = true;
		this.lblEffectVolume.BackColor = Color.Transparent;
		this.lblEffectVolume.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblEffectVolume.Location = new Point(285, 86);
		this.lblEffectVolume.Name = "label3";
		this.lblEffectVolume.Size = new Size(76, 13);
		this.lblEffectVolume.TabIndex = 2;
		this.lblEffectVolume.Text = "Effect Volume";
		this.lblEffectVolume.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblEffectVolume.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblEffectVolume.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblVoiceVolume.AutoSize = true;
		this.lblVoiceVolume.BackColor = Color.Transparent;
		this.lblVoiceVolume.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblVoiceVolume.Location = new Point(285, 113);
		this.lblVoiceVolume.Name = "label4";
		this.lblVoiceVolume.Size = new Size(72, 13);
		this.lblVoiceVolume.TabIndex = 3;
		this.lblVoiceVolume.Text = "Voice Volume";
		this.lblVoiceVolume.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblVoiceVolume.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblVoiceVolume.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.tbMusicVolume.AutoSize = false;
		this.tbMusicVolume.BackColor = Color.FromArgb(35, 38, 41);
		this.tbMusicVolume.Location = new Point(377, 55);
		this.tbMusicVolume.Name = "trackBar1";
		this.tbMusicVolume.Size = new Size(104, 20);
		this.tbMusicVolume.TabIndex = 4;
		this.tbMusicVolume.Value = 7;
		this.tbMusicVolume.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
		this.lblMusicValue.AutoSize = true;
		this.lblMusicValue.BackColor = Color.Transparent;
		this.lblMusicValue.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblMusicValue.Location = new Point(487, 58);
		this.lblMusicValue.Name = "label5";
		this.lblMusicValue.Size = new Size(13, 13);
		this.lblMusicValue.TabIndex = 5;
		this.lblMusicValue.Text = "7";
		this.lblEffectValue.AutoSize = true;
		this.lblEffectValue.BackColor = Color.Transparent;
		this.lblEffectValue.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblEffectValue.Location = new Point(487, 86);
		this.lblEffectValue.Name = "label6";
		this.lblEffectValue.Size = new Size(13, 13);
		this.lblEffectValue.TabIndex = 7;
		this.lblEffectValue.Text = "7";
		this.tbEffectVolume.AutoSize = false;
		this.tbEffectVolume.BackColor = Color.FromArgb(35, 38, 41);
		this.tbEffectVolume.Location = new Point(377, 83);
		this.tbEffectVolume.Name = "trackBar2";
		this.tbEffectVolume.Size = new Size(104, 20);
		this.tbEffectVolume.TabIndex = 6;
		this.tbEffectVolume.Value = 7;
		this.tbEffectVolume.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
		this.lblVoiceValue.AutoSize = true;
		this.lblVoiceValue.BackColor = Color.Transparent;
		this.lblVoiceValue.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblVoiceValue.Location = new Point(487, 113);
		this.lblVoiceValue.Name = "label7";
		this.lblVoiceValue.Size = new Size(13, 13);
		this.lblVoiceValue.TabIndex = 9;
		this.lblVoiceValue.Text = "7";
		this.tbVoiceVolume.AutoSize = false;
		this.tbVoiceVolume.BackColor = Color.FromArgb(35, 38, 41);
		this.tbVoiceVolume.Location = new Point(377, 110);
		this.tbVoiceVolume.Name = "trackBar3";
		this.tbVoiceVolume.Size = new Size(104, 20);
		this.tbVoiceVolume.TabIndex = 8;
		this.tbVoiceVolume.Value = 7;
		this.tbVoiceVolume.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
		this.lblSeparatorHorizontal.BorderStyle = BorderStyle.Fixed3D;
		this.lblSeparatorHorizontal.FlatStyle = FlatStyle.Flat;
		this.lblSeparatorHorizontal.Location = new Point(261, 163);
		this.lblSeparatorHorizontal.Name = "label8";
		this.lblSeparatorHorizontal.Size = new Size(238, 1);
		this.lblSeparatorHorizontal.TabIndex = 18;
		this.lblSeparatorHorizontal.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblSeparatorHorizontal.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblSeparatorHorizontal.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblVideoHeader.AutoSize = true;
		this.lblVideoHeader.BackColor = Color.Transparent;
		this.lblVideoHeader.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblVideoHeader.Location = new Point(3, 36);
		this.lblVideoHeader.Name = "label9";
		this.lblVideoHeader.Size = new Size(34, 13);
		this.lblVideoHeader.TabIndex = 19;
		this.lblVideoHeader.Text = "Main";
		this.lblVideoHeader.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblVideoHeader.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblVideoHeader.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblAnisotropicValue.AutoSize = true;
		this.lblAnisotropicValue.BackColor = Color.Transparent;
		this.lblAnisotropicValue.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblAnisotropicValue.Location = new Point(227, 118);
		this.lblAnisotropicValue.Name = "label10";
		this.lblAnisotropicValue.Size = new Size(13, 13);
		this.lblAnisotropicValue.TabIndex = 25;
		this.lblAnisotropicValue.Text = "3";
		this.lblAnisotropicValue.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblAnisotropicValue.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblAnisotropicValue.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.tbAnisotropic.AutoSize = false;
		this.tbAnisotropic.BackColor = Color.FromArgb(35, 38, 41);
		this.tbAnisotropic.Location = new Point(117, 115);
		this.tbAnisotropic.Maximum = 6;
		this.tbAnisotropic.Name = "trackBar4";
		this.tbAnisotropic.Size = new Size(104, 20);
		this.tbAnisotropic.TabIndex = 24;
		this.tbAnisotropic.Value = 3;
		this.tbAnisotropic.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
		this.lblFilteringValue.AutoSize = true;
		this.lblFilteringValue.BackColor = Color.Transparent;
		this.lblFilteringValue.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblFilteringValue.Location = new Point(227, 90);
		this.lblFilteringValue.Name = "label11";
		this.lblFilteringValue.Size = new Size(13, 13);
		this.lblFilteringValue.TabIndex = 23;
		this.lblFilteringValue.Text = "2";
		this.lblFilteringValue.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblFilteringValue.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblFilteringValue.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.tbFiltering.AutoSize = false;
		this.tbFiltering.BackColor = Color.FromArgb(35, 38, 41);
		this.tbFiltering.LargeChange = 1;
		this.tbFiltering.Location = new Point(117, 87);
		this.tbFiltering.Maximum = 2;
		this.tbFiltering.Name = "trackBar5";
		this.tbFiltering.Size = new Size(104, 20);
		this.tbFiltering.TabIndex = 22;
		this.tbFiltering.Value = 2;
		this.tbFiltering.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
		this.lblAnisotropic.AutoSize = true;
		this.lblAnisotropic.BackColor = Color.Transparent;
		this.lblAnisotropic.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblAnisotropic.Location = new Point(25, 118);
		this.lblAnisotropic.Name = "label12";
		this.lblAnisotropic.Size = new Size(81, 13);
		this.lblAnisotropic.TabIndex = 21;
		this.lblAnisotropic.Text = "Anisotropic LV :";
		this.lblAnisotropic.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblAnisotropic.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblAnisotropic.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblFiltering.AutoSize = true;
		this.lblFiltering.BackColor = Color.Transparent;
		this.lblFiltering.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblFiltering.Location = new Point(25, 90);
		this.lblFiltering.Name = "label13";
		this.lblFiltering.Size = new Size(63, 13);
		this.lblFiltering.TabIndex = 20;
		this.lblFiltering.Text = "Filtering LV :";
		this.lblFiltering.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblFiltering.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblFiltering.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblLoadingMap.AutoSize = true;
		this.lblLoadingMap.BackColor = Color.Transparent;
		this.lblLoadingMap.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblLoadingMap.Location = new Point(285, 140);
		this.lblLoadingMap.Name = "label14";
		this.lblLoadingMap.Size = new Size(127, 13);
		this.lblLoadingMap.TabIndex = 26;
		this.lblLoadingMap.Text = "Use Custom Loading Map";
		this.lblLoadingMap.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblLoadingMap.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblLoadingMap.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbLoadingMap.AutoSize = true;
		this.cbLoadingMap.BackColor = Color.Black;
		this.cbLoadingMap.FlatStyle = FlatStyle.Flat;
		this.cbLoadingMap.ForeColor = Color.LimeGreen;
		this.cbLoadingMap.Location = new Point(427, 141);
		this.cbLoadingMap.Name = "checkBox1";
		this.cbLoadingMap.Size = new Size(12, 11);
		this.cbLoadingMap.TabIndex = 27;
		this.cbLoadingMap.UseVisualStyleBackColor = false;
		this.cbRenderer.AutoSize = true;
		this.cbRenderer.BackColor = Color.Black;
		this.cbRenderer.FlatStyle = FlatStyle.Flat;
		this.cbRenderer.ForeColor = Color.LimeGreen;
		this.cbRenderer.Location = new Point(197, 150);
		this.cbRenderer.Name = "checkBox2";
		this.cbRenderer.Size = new Size(12, 11);
		this.cbRenderer.TabIndex = 29;
		this.cbRenderer.UseVisualStyleBackColor = false;
		this.lblRenderer.AutoSize = true;
		this.lblRenderer.BackColor = Color.Transparent;
		this.lblRenderer.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblRenderer.Location = new Point(25, 149);
		this.lblRenderer.Name = "label15";
		this.lblRenderer.Size = new Size(90, 13);
		this.lblRenderer.TabIndex = 28;
		this.lblRenderer.Text = "Rabbit Open GL D3D";
		this.lblRenderer.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblRenderer.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblRenderer.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbSafeMode.AutoSize = true;
		this.cbSafeMode.BackColor = Color.Black;
		this.cbSafeMode.Checked = true;
		this.cbSafeMode.CheckState = CheckState.Checked;
		this.cbSafeMode.FlatStyle = FlatStyle.Flat;
		this.cbSafeMode.ForeColor = Color.LimeGreen;
		this.cbSafeMode.Location = new Point(197, 175);
		this.cbSafeMode.Name = "checkBox3";
		this.cbSafeMode.Size = new Size(12, 11);
		this.cbSafeMode.TabIndex = 31;
		this.cbSafeMode.UseVisualStyleBackColor = false;
		this.lblSafeMode.AutoSize = true;
		this.lblSafeMode.BackColor = Color.Transparent;
		this.lblSafeMode.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblSafeMode.Location = new Point(25, 173);
		this.lblSafeMode.Name = "label16";
		this.lblSafeMode.Size = new Size(160, 39);
		this.lblSafeMode.TabIndex = 30;
		this.lblSafeMode.Text = "Slow But Avoid Crash Spawn Spell(\r\nRequies Restarting Game)\r\n";
		this.lblSafeMode.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblSafeMode.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblSafeMode.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbModelScaling.AutoSize = true;
		this.cbModelScaling.BackColor = Color.Black;
		this.cbModelScaling.FlatStyle = FlatStyle.Flat;
		this.cbModelScaling.ForeColor = Color.LimeGreen;
		this.cbModelScaling.Location = new Point(197, 225);
		this.cbModelScaling.Name = "checkBox4";
		this.cbModelScaling.Size = new Size(12, 11);
		this.cbModelScaling.TabIndex = 33;
		this.cbModelScaling.UseVisualStyleBackColor = false;
		this.lblModelScaling.AutoSize = true;
		this.lblModelScaling.BackColor = Color.Transparent;
		this.lblModelScaling.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblModelScaling.Location = new Point(25, 223);
		this.lblModelScaling.Name = "label17";
		this.lblModelScaling.Size = new Size(153, 26);
		this.lblModelScaling.TabIndex = 32;
		this.lblModelScaling.Text = "Track Model Scaling(Legacy)\r\n(Requies Restarting Game)\r\n";
		this.lblModelScaling.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblModelScaling.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblModelScaling.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblSeparatorVertical.BorderStyle = BorderStyle.Fixed3D;
		this.lblSeparatorVertical.FlatStyle = FlatStyle.Flat;
		this.lblSeparatorVertical.Location = new Point(254, 35);
		this.lblSeparatorVertical.Name = "label18";
		this.lblSeparatorVertical.Size = new Size(1, 250);
		this.lblSeparatorVertical.TabIndex = 34;
		this.lblSeparatorVertical.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblSeparatorVertical.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblSeparatorVertical.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblMusicSwitch.AutoSize = true;
		this.lblMusicSwitch.BackColor = Color.Transparent;
		this.lblMusicSwitch.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblMusicSwitch.Location = new Point(261, 175);
		this.lblMusicSwitch.Name = "label19";
		this.lblMusicSwitch.Size = new Size(74, 13);
		this.lblMusicSwitch.TabIndex = 35;
		this.lblMusicSwitch.Text = "Music Switch";
		this.lblMusicSwitch.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblMusicSwitch.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblMusicSwitch.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbKey.AutoSize = true;
		this.cbKey.BackColor = Color.Black;
		this.cbKey.FlatStyle = FlatStyle.Flat;
		this.cbKey.ForeColor = Color.LimeGreen;
		this.cbKey.Location = new Point(425, 198);
		this.cbKey.Name = "checkBox5";
		this.cbKey.Size = new Size(12, 11);
		this.cbKey.TabIndex = 37;
		this.cbKey.UseVisualStyleBackColor = false;
		this.lblKey.AutoSize = true;
		this.lblKey.BackColor = Color.Transparent;
		this.lblKey.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblKey.Location = new Point(283, 197);
		this.lblKey.Name = "label20";
		this.lblKey.Size = new Size(69, 13);
		this.lblKey.TabIndex = 36;
		this.lblKey.Text = "Unknown Key";
		this.lblKey.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblKey.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblKey.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbPalette.AutoSize = true;
		this.cbPalette.BackColor = Color.Black;
		this.cbPalette.Checked = true;
		this.cbPalette.CheckState = CheckState.Checked;
		this.cbPalette.FlatStyle = FlatStyle.Flat;
		this.cbPalette.ForeColor = Color.LimeGreen;
		this.cbPalette.Location = new Point(425, 224);
		this.cbPalette.Name = "checkBox6";
		this.cbPalette.Size = new Size(12, 11);
		this.cbPalette.TabIndex = 39;
		this.cbPalette.UseVisualStyleBackColor = false;
		this.lblPalette.AutoSize = true;
		this.lblPalette.BackColor = Color.Transparent;
		this.lblPalette.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblPalette.Location = new Point(283, 223);
		this.lblPalette.Name = "label21";
		this.lblPalette.Size = new Size(80, 13);
		this.lblPalette.TabIndex = 38;
		this.lblPalette.Text = "保鲜计划调色板";
		this.lblPalette.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblPalette.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblPalette.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbLanguage.AutoSize = true;
		this.cbLanguage.BackColor = Color.Black;
		this.cbLanguage.Checked = true;
		this.cbLanguage.CheckState = CheckState.Checked;
		this.cbLanguage.FlatStyle = FlatStyle.Flat;
		this.cbLanguage.ForeColor = Color.LimeGreen;
		this.cbLanguage.Location = new Point(425, 250);
		this.cbLanguage.Name = "checkBox7";
		this.cbLanguage.Size = new Size(12, 11);
		this.cbLanguage.TabIndex = 41;
		this.cbLanguage.UseVisualStyleBackColor = false;
		this.lblLanguage.AutoSize = true;
		this.lblLanguage.BackColor = Color.Transparent;
		this.lblLanguage.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblLanguage.Location = new Point(283, 249);
		this.lblLanguage.Name = "label22";
		this.lblLanguage.Size = new Size(47, 13);
		this.lblLanguage.TabIndex = 40;
		this.lblLanguage.Text = "语言平台";
		this.lblLanguage.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblLanguage.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblLanguage.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cbLegacySfx.AutoSize = true;
		this.cbLegacySfx.BackColor = Color.Black;
		this.cbLegacySfx.FlatStyle = FlatStyle.Flat;
		this.cbLegacySfx.ForeColor = Color.LimeGreen;
		this.cbLegacySfx.Location = new Point(197, 262);
		this.cbLegacySfx.Name = "checkBox8";
		this.cbLegacySfx.Size = new Size(12, 11);
		this.cbLegacySfx.TabIndex = 43;
		this.cbLegacySfx.UseVisualStyleBackColor = false;
		this.lblLegacySfx.AutoSize = true;
		this.lblLegacySfx.BackColor = Color.Transparent;
		this.lblLegacySfx.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblLegacySfx.Location = new Point(25, 261);
		this.lblLegacySfx.Name = "label23";
		this.lblLegacySfx.Size = new Size(135, 13);
		this.lblLegacySfx.TabIndex = 42;
		this.lblLegacySfx.Text = "Enable Legacy SFX Sound";
		this.lblLegacySfx.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblLegacySfx.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblLegacySfx.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.btnCancel.BackColor = Color.White;
		this.btnCancel.BackgroundImage = AppResources.GetCancelButton();
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.FlatAppearance.BorderColor = Color.DimGray;
		this.btnCancel.FlatAppearance.BorderSize = 0;
		this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Goldenrod;
		this.btnCancel.FlatAppearance.MouseOverBackColor = Color.LimeGreen;
		this.btnCancel.FlatStyle = FlatStyle.Flat;
		this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnCancel.ForeColor = Color.LimeGreen;
		this.btnCancel.Location = new Point(427, 319);
		this.btnCancel.Name = "btncancel";
		this.btnCancel.Size = new Size(75, 23);
		this.btnCancel.TabIndex = 54;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = false;
		this.btnCancel.Click += new EventHandler(this.CancelButton_Click);
		this.btnCancel.MouseEnter += new EventHandler(this.CancelButton_MouseEnter);
		this.btnCancel.MouseLeave += new EventHandler(this.CancelButton_MouseLeave);
		this.btnSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.btnSave.BackColor = Color.White;
		this.btnSave.BackgroundImage = AppResources.GetSaveButton();
		this.btnSave.FlatAppearance.BorderColor = Color.DimGray;
		this.btnSave.FlatAppearance.BorderSize = 0;
		this.btnSave.FlatAppearance.MouseDownBackColor = Color.Goldenrod;
		this.btnSave.FlatAppearance.MouseOverBackColor = Color.LimeGreen;
		this.btnSave.FlatStyle = FlatStyle.Flat;
		this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.btnSave.ForeColor = Color.LimeGreen;
		this.btnSave.Location = new Point(30, 319);
		this.btnSave.Name = "btnsave";
		this.btnSave.Size = new Size(75, 23);
		this.btnSave.TabIndex = 53;
		this.btnSave.Text = "Save";
		this.btnSave.UseVisualStyleBackColor = false;
		this.btnSave.Click += new EventHandler(this.SaveButton_Click);
		this.btnSave.MouseEnter += new EventHandler(this.SaveButton_MouseEnter);
		this.btnSave.MouseLeave += new EventHandler(this.SaveButton_MouseLeave);
		this.cbVsync.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.cbVsync.AutoSize = true;
		this.cbVsync.BackColor = Color.Black;
		this.cbVsync.Checked = true;
		this.cbVsync.CheckState = CheckState.Checked;
		this.cbVsync.FlatAppearance.BorderColor = Color.Black;
		this.cbVsync.FlatStyle = FlatStyle.Flat;
		this.cbVsync.ForeColor = Color.LimeGreen;
		this.cbVsync.Location = new Point(197, 289);
		this.cbVsync.Name = "checkBox9";
		this.cbVsync.Size = new Size(12, 11);
		this.cbVsync.TabIndex = 69;
		this.cbVsync.UseVisualStyleBackColor = false;
		this.lblVsync.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.lblVsync.AutoSize = true;
		this.lblVsync.BackColor = Color.Transparent;
		this.lblVsync.Font = new Font("Microsoft Sans Serif", 8.25f);
		this.lblVsync.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblVsync.Location = new Point(25, 286);
		this.lblVsync.Name = "label30";
		this.lblVsync.Size = new Size(159, 26);
		this.lblVsync.TabIndex = 68;
		this.lblVsync.Text = "USE Vsync";
		this.lblVsync.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblVsync.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblVsync.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.lblResolution.AutoSize = true;
		this.lblResolution.BackColor = Color.Transparent;
		this.lblResolution.Font = new Font("Microsoft Sans Serif", 8.25f);
		this.lblResolution.ForeColor = Color.FromArgb(0, 185, 0);
		this.lblResolution.Location = new Point(25, 61);
		this.lblResolution.Name = "label31";
		this.lblResolution.Size = new Size(57, 13);
		this.lblResolution.TabIndex = 70;
		this.lblResolution.Text = "Resolution";
		this.lblResolution.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.lblResolution.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.lblResolution.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		this.cmbResolution.BackColor = Color.Black;
		this.cmbResolution.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbResolution.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.cmbResolution.ForeColor = Color.Lime;
		this.cmbResolution.FormattingEnabled = true;
		this.cmbResolution.Location = new Point(117, 58);
		this.cmbResolution.Name = "comboBox1";
		this.cmbResolution.Size = new Size(123, 21);
		this.cmbResolution.TabIndex = 71;
		this.picTitle.Image = AppResources.GetTitleBar();
		this.picTitle.Location = new Point(0, 0);
		this.picTitle.Name = "pictureBox1";
		this.picTitle.Size = new Size(509, 27);
		this.picTitle.TabIndex = 72;
		this.picTitle.TabStop = false;
		this.picTitle.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
		this.picTitle.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
		this.picTitle.MouseUp += new MouseEventHandler(this.Drag_MouseUp);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.Black;
		this.BackgroundImage = AppResources.GetBackground();
		base.ClientSize = new Size(509, 346);
		base.ControlBox = false;
		base.Controls.Add(this.picTitle);
		base.Controls.Add(this.lblResolution);
		base.Controls.Add(this.cmbResolution);
		base.Controls.Add(this.cbVsync);
		base.Controls.Add(this.lblVsync);
		base.Controls.Add(this.btnCancel);
		base.Controls.Add(this.btnSave);
		base.Controls.Add(this.cbLegacySfx);
		base.Controls.Add(this.lblLegacySfx);
		base.Controls.Add(this.cbLanguage);
		base.Controls.Add(this.lblLanguage);
		base.Controls.Add(this.cbPalette);
		base.Controls.Add(this.lblPalette);
		base.Controls.Add(this.cbKey);
		base.Controls.Add(this.lblKey);
		base.Controls.Add(this.lblMusicSwitch);
		base.Controls.Add(this.lblSeparatorVertical);
		base.Controls.Add(this.cbModelScaling);
		base.Controls.Add(this.lblModelScaling);
		base.Controls.Add(this.cbSafeMode);
		base.Controls.Add(this.lblSafeMode);
		base.Controls.Add(this.cbRenderer);
		base.Controls.Add(this.lblRenderer);
		base.Controls.Add(this.cbLoadingMap);
		base.Controls.Add(this.lblLoadingMap);
		base.Controls.Add(this.lblAnisotropicValue);
		base.Controls.Add(this.tbAnisotropic);
		base.Controls.Add(this.lblFilteringValue);
		base.Controls.Add(this.tbFiltering);
		base.Controls.Add(this.lblAnisotropic);
		base.Controls.Add(this.lblFiltering);
		base.Controls.Add(this.lblVideoHeader);
		base.Controls.Add(this.lblSeparatorHorizontal);
		base.Controls.Add(this.lblVoiceValue);
		base.Controls.Add(this.tbVoiceVolume);
		base.Controls.Add(this.lblEffectValue);
		base.Controls.Add(this.tbEffectVolume);
		base.Controls.Add(this.lblMusicValue);
		base.Controls.Add(this.tbMusicVolume);
		base.Controls.Add(this.lblVoiceVolume);
		base.Controls.Add(this.lblEffectVolume);
		base.Controls.Add(this.lblMusicVolume);
		base.Controls.Add(this.lblAudioHeader);
		this.ForeColor = Color.FromArgb(0, 185, 0);
		base.FormBorderStyle = FormBorderStyle.None;
		base.Name = "OptionForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Settings";
		base.Load += new EventHandler(this.SettingsForm_Load);
        this.MouseDown += new MouseEventHandler(this.Drag_MouseDown);
        this.MouseMove += new MouseEventHandler(this.Drag_MouseMove);
        this.MouseUp += new MouseEventHandler(this.Drag_MouseUp);

        ((System.ComponentModel.ISupportInitialize)(this.tbMusicVolume)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbEffectVolume)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbVoiceVolume)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbAnisotropic)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tbFiltering)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private void SettingsForm_Load(object sender, EventArgs e)
	{
        clickSound = new SoundPlayer(AppResources.GetClickSound());
        DebugLog.Write("Loading Settings");

		// Stored volumes are fractions scaled by ten, and Convert.ToInt32 rounds halves to even:
		// 0.75 gives 8 but 0.25 gives 2. A stored value above 1.0 exceeds the slider maximum of 10
		// and the Value setter throws.
		tbMusicVolume.Value = Convert.ToInt32(AppConfig.GetInstance().GetMusicVolume() * 10.0);
		tbEffectVolume.Value = Convert.ToInt32(AppConfig.GetInstance().GetEffectVolume() * 10.0);
		tbVoiceVolume.Value = Convert.ToInt32(AppConfig.GetInstance().GetVoiceVolume() * 10.0);
		tbFiltering.Value = AppConfig.GetInstance().GetFilteringLevel();
		tbAnisotropic.Value = AppConfig.GetInstance().GetAnisotropicLevel();
		cbRenderer.Checked = AppConfig.GetInstance().IsRendererEnabled();
		cbModelScaling.Checked = AppConfig.GetInstance().GetModelScaling();
		cbLanguage.Checked = AppConfig.GetInstance().GetLanguageOption();
		cbKey.Checked = AppConfig.GetInstance().GetKeyOption();
		// The box shows the opposite of the stored palette option; Save passes !cbPalette.Checked
		// to keep the mapping.
		cbPalette.Checked = !AppConfig.GetInstance().GetPaletteOption();
		// Checked means rabbitD3D9.dll is absent, while the next two boxes are checked when their
		// file is present.
		cbSafeMode.Checked = !File.Exists(AppPaths.GameDirectory + "rabbitD3D9.dll");
		cbLoadingMap.Checked = File.Exists(AppPaths.GameDirectory + "LoadingMap.ini");
		cbLegacySfx.Checked = File.Exists(AppPaths.GameDirectory + "fileChanges.ini");
		// Checked means Vsync is not disabled; Save writes back !cbVsync.Checked.
		cbVsync.Checked = !AppConfig.GetInstance().IsVsyncDisabled();
        DebugLog.Write("Loading Settings Completed!!");

        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
		{
			// Windows 7 and earlier (before version 6.2, Windows 8) land here. The check of the
			// ddraw.dll removal below reads cbVsync.Checked before it is forced to true, so the
			// order matters. Because it ends checked, save never writes ddraw.dll on these systems.
			if (Environment.OSVersion.Version < new Version(6, 2))
			{
				// The 35 pixels drop the hidden Vsync row. Save and Cancel are anchored Bottom |
				// Left, so they move up with the new bottom edge.
				base.ClientSize = new Size(base.ClientSize.Width, base.ClientSize.Height - 35);
				lblVsync.Enabled = false;
				lblVsync.Visible = false;
				lblVsync.Text = "Vsync" + '\n' + "(Not Applicable In Win7)";
				cbVsync.Enabled = false;
				cbVsync.Visible = false;
				if (File.Exists(AppPaths.GameDirectory + "ddraw.dll") && !cbVsync.Checked)
				{
					File.Delete(AppPaths.GameDirectory + "ddraw.dll");
                    DebugLog.Write("DXWND Just Uninstalled!");
					new MessageDialog("At the next launch of your game the settings you have chosen at step 2) will take effect," + Environment.NewLine + "now you should complete step 3) and remove the 'ddraw.dll' from the main folder of your game installation." + Environment.NewLine + "You can also click on 'UNINSTALL TOOL' button", "ATTENTION!", MessageBoxButtons.OK).ShowDialog();
				}
				cbVsync.Checked = true;
			}
			// This is also true on older Windows when AppPaths.CompatibilityMode is set, so both
			// blocks can run on one system.
			if (Environment.OSVersion.Version >= new Version(6, 2)
				|| AppPaths.CompatibilityMode)
			{
				if (AppPaths.ForceOpenGl)
				{
					forceHighColor = true;
					lblRenderer.Text = "RabbitGLX";
					lblRenderer.Enabled = false;
					cbRenderer.Enabled = false;
					cbRenderer.Checked = true;
				}
			}
		}
		// Must come after the branch above, because it reads forceHighColor, which is set there.
		LoadResolutions();
	}

	public void LoadResolutions()
	{
		List<string> modes;
		// Only the third argument differs, and forceHighColor alone decides which list is built.
		if (forceHighColor)
		{
			modes = DisplayModeList.GetModes(640, 480, 32);
		}
		else
		{
			modes = DisplayModeList.GetModes(640, 480, 16);
		}
		bool saved;
		// Uses the renderer flag stored in AppConfig, not cbRenderer, so forcing the box on above
		// does not change which saved resolution is found.
		string resolution = AppConfig.GetInstance().GetResolution(AppConfig.GetInstance().IsRendererEnabled(), out saved);
		cmbResolution.DataSource = modes;
		// A saved resolution missing from the list leaves the default selection after binding, and
		// Save then stores that item.
		if (modes.Contains(resolution))
		{
			cmbResolution.SelectedIndex = modes.IndexOf(resolution);
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		// On a modally shown form this closes it with Cancel; nothing in AppConfig or the game
		// directory is touched.
		base.DialogResult = DialogResult.Cancel;
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		// Maps slider steps back to fractions, so 7 becomes 0.7.
		double musicVolume = tbMusicVolume.Value / 10.0;
		double effectVolume = tbEffectVolume.Value / 10.0;
		double voiceVolume = tbVoiceVolume.Value / 10.0;
		DebugLog.Write("Saving Settings");
		int width = 0;
		int height = 0;
		// Items must look like "1024x768", which splits into 1024 and 768. Any other shape leaves
		// a dimension at 0, and a non-numeric part makes Convert.ToInt32 throw.
		if (!cmbResolution.SelectedItem.ToString().Equals(string.Empty) && cmbResolution.SelectedItem.ToString().Contains("x"))
		{
			string[] size = cmbResolution.SelectedItem.ToString().Split('x');
			if (size.Length == 2)
			{
				width = Convert.ToInt32(size[0]);
				height = Convert.ToInt32(size[1]);
			}
		}
		// With a zero dimension nothing is saved and the dialog stays open.
		if (width == 0 || height == 0)
		{
            DebugLog.Write("Unable to determine screen size");
            new MessageDialog("Bug: We are not able to determine the size of your screen, this is probably due to a resolution malfunction. Please restart your pc and check your screen options.", "Malfunction", MessageBoxButtons.OK).ShowDialog();
		}
		else
		{
			// Reads the renderer flag saved earlier, because AppConfig.Save runs later; the
			// current cbRenderer state is not consulted here.
			if (AppConfig.GetInstance().IsRendererEnabled())
			{
				DebugLog.Write("Rabbit Detected");
				// Keeps the size inside the primary screen: on a 1920x1080 screen, choosing
				// 1920x1080 stores 1914x1015.
				if (width >= Screen.PrimaryScreen.Bounds.Width)
				{
					width = Screen.PrimaryScreen.Bounds.Width - 6;
				}
				if (height >= Screen.PrimaryScreen.Bounds.Height)
				{
					height = Screen.PrimaryScreen.Bounds.Height - 65;
				}
			}
			DebugLog.Write("Applying Settings to settings.dat");
            bool saved = AppConfig.GetInstance().Save(musicVolume, effectVolume, voiceVolume, cbRenderer.Checked, cbModelScaling.Checked, tbFiltering.Value, tbAnisotropic.Value, cbKey.Checked, !cbPalette.Checked, cbLanguage.Checked, !cbVsync.Checked, width, height);
            // A failed save only shows a message. The file steps and Activation still run, and the
            // dialog still closes with OK.
            if (!saved)
            {
                new MessageDialog("BUG: Cannot save settings!", "Ops!", MessageBoxButtons.OK).ShowDialog();
                DebugLog.Write("Unable to save settings!");
            }
			DebugLog.Write("Modifying the game LoadingMap");
			if (cbLoadingMap.Checked)
			{
                if (!File.Exists(AppPaths.GameDirectory + "LoadingMap.ini"))
				{
                    // File.Copy throws if RabbitPatch.lml is missing.
                    File.Copy(AppPaths.GameDirectory + "RabbitPatch.lml", AppPaths.GameDirectory + "LoadingMap.ini");
				}
			}
			else
			{
                // File.Delete does nothing when the file is already absent, so unchecking twice is
                // harmless.
                File.Delete(AppPaths.GameDirectory + "LoadingMap.ini");
			}
            DebugLog.Write("Modifying Legacy SFX file");
            if (cbLegacySfx.Checked)
            {
                if (!File.Exists(AppPaths.GameDirectory + "fileChanges.ini"))
                {
                    File.Copy(AppPaths.GameDirectory + "fileChanges.ini.bkp", AppPaths.GameDirectory + "fileChanges.ini");
                }
            }
            else
            {
                File.Delete(AppPaths.GameDirectory + "fileChanges.ini");
            }
            DebugLog.Write("Modifying Model Track");
            // Safe mode off restores rabbitD3D9.dll from its .bkp copy, and safe mode on removes
            // it, matching how Load derives the box.
            if (!cbSafeMode.Checked)
            {
                if (!File.Exists(AppPaths.GameDirectory + "rabbitD3D9.dll"))
                {
                    File.Copy(AppPaths.GameDirectory + "rabbitD3D9.dll.bkp", AppPaths.GameDirectory + "rabbitD3D9.dll");
                }
            }
            else
            {
                File.Delete(AppPaths.GameDirectory + "rabbitD3D9.dll");
            }
            DebugLog.Write("Modifying Vsync");
            if (!cbVsync.Checked)
			{
				if (!File.Exists(AppPaths.GameDirectory + "ddraw.dll"))
				{
                    // The DLL is written from embedded resource bytes rather than copied from the
                    // game folder.
                    File.WriteAllBytes(AppPaths.GameDirectory + "ddraw.dll", AppResources.GetDdrawDll());
				}
			}
			else if (!forceHighColor)
			{
                // When forceHighColor is set, ddraw.dll is kept even with Vsync checked.
                File.Delete(AppPaths.GameDirectory + "ddraw.dll");
			}
            DebugLog.Write("Applying Window mode");
            ActivationState state;
            // For example, 640x480 gives RESO_800; 800x600 and 1024x600 give RESO_1024; 1280x720
            // gives RESO_KEEP.
            if (width < 800 || height < 600)
            {
                state = ActivationState.RESO_800;
            }
            else if (width < 1024 || height < 720) {
                state = ActivationState.RESO_1024;
            }
            else
            {
                state = ActivationState.RESO_KEEP;
            }
            Activation.TryApplyState(state);
			// Set last, so the caller sees OK only after every step above has run.
			base.DialogResult = DialogResult.OK;
		}
	}

	private void TrackBar_ValueChanged(object sender, EventArgs e)
	{
		// One handler serves all five sliders, so it refreshes every value label instead of
		// checking sender.
		lblFilteringValue.Text = Convert.ToString(tbFiltering.Value);
		lblAnisotropicValue.Text = Convert.ToString(tbAnisotropic.Value);
		lblMusicValue.Text = Convert.ToString(tbMusicVolume.Value);
		lblEffectValue.Text = Convert.ToString(tbEffectVolume.Value);
		lblVoiceValue.Text = Convert.ToString(tbVoiceVolume.Value);
	}

	private void SaveButton_MouseEnter(object sender, EventArgs e)
	{
		btnSave.BackgroundImage = AppResources.GetSaveButtonHover();
        // Plays on hover, not on click.
        clickSound.Play();
    }

	private void SaveButton_MouseLeave(object sender, EventArgs e)
	{
		btnSave.BackgroundImage = AppResources.GetSaveButton();
	}

	private void CancelButton_MouseEnter(object sender, EventArgs e)
	{
        btnCancel.BackgroundImage = AppResources.GetCancelButtonHover();
        clickSound.Play();
    }

	private void CancelButton_MouseLeave(object sender, EventArgs e)
	{
		btnCancel.BackgroundImage = AppResources.GetCancelButton();
	}

    /// <summary>
    /// Form Move.
    /// </summary>
    private void Drag_MouseDown(object sender, MouseEventArgs e)
    {
        // The pressed control captures the mouse, so later MouseMove events arrive in that same
        // control's coordinates.
        dragging = true;
        dragStart = new Point(e.X, e.Y);
    }

    private void Drag_MouseMove(object sender, MouseEventArgs e)
    {
        if (dragging)
        {
            Point location = Location;
            // The control moves with the form, so each offset is measured from the same spot.
            // Pressing at (10,5) and moving to (14,8) shifts the form by (4,3).
            location.X += e.X - dragStart.X;
            location.Y += e.Y - dragStart.Y;
            Location = location;
        }
    }

    private void Drag_MouseUp(object sender, MouseEventArgs e)
    {
        // Only clears the flag; the window stays where the last move left it.
        if (dragging) dragging = false;
    }
}
