/*
 * Hosts the viewer's main window: a menu bar, a dock layout holding the folder browser, photo box
 * and event relay panels, and a status strip with two labels and a progress bar. Menu clicks and
 * keys are forwarded to the ImageViewerHost singleton. The constructor initializes that singleton
 * with the form and the three panels, so every later handler depends on that call. The status and
 * progress setters can be called from any thread and run their updates on the UI thread. The form
 * fades in after it is shown and fades out before it really closes.
 */
using ImageGlass.Base;
using PhotoSauce.MagicScaler;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// Derives from ThemedForm. The designer region builds the controls, and the fields after it hold
/// the dock panels and the state used for fading and progress painting.
/// </summary>
public sealed class MainForm : ThemedForm
{
    #region  Form design

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Set as MainMenuStrip, so shortcut keys such as Ctrl+O or F2 fire the matching Click handlers
    /// below.
    /// </summary>
    private CustomMenuStrip MenuBar;
    /// <summary>
    /// Fills the client area below the menu. The constructor gives it the three panels, and
    /// InitializeComponent wires its selected, opened and closed handlers and SizeChanged.
    /// </summary>
    private DockLayout dockLayout;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem navigationToolStripMenuItem;
    private ToolStripMenuItem effectsToolStripMenuItem;
    private ToolStripMenuItem viewToolStripMenuItem;
    private ToolStripMenuItem windowToolStripMenuItem;
    private ToolStripMenuItem helpToolStripMenuItem;
    private ToolStripMenuItem openNewImageToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem showPanelToolStripMenuItem;
    private ToolStripMenuItem hidePanelToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem navigationItem1ToolStripMenuItem;
    private ToolStripMenuItem navigationItem2ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem navigationItem4ToolStripMenuItem;
    /// <summary>
    /// Despite its name, this item is bound to Ctrl+C and calls NextPage on the viewer host.
    /// </summary>
    private ToolStripMenuItem nextPageToolStripMenuItem;
    private ToolStripMenuItem navigationItem5ToolStripMenuItem;
    private ToolStripMenuItem navigationItem3ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem effectsItem1ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator7;
    private ToolStripMenuItem rotate90ToolStripMenuItem;
    private ToolStripMenuItem rotate90CcwToolStripMenuItem;
    private ToolStripMenuItem flipHorizontalToolStripMenuItem;
    private ToolStripMenuItem flipVerticalToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator9;
    private ToolStripMenuItem viewItem1ToolStripMenuItem;
    private ToolStripMenuItem darkThemeToolStripMenuItem;
    /// <summary>
    /// The constructor right-aligns sslblInfo and sprgProgress, which leaves sslblStatus on the
    /// left.
    /// </summary>
    private StatusBar mStrip;
    private ToolStripStatusLabel sslblStatus;
    private ToolStripStatusLabel sslblInfo;
    /// <summary>
    /// Drawn by ProgressBar_Paint rather than the default renderer. It is hidden whenever
    /// SetProgress is given a value of 0 or less.
    /// </summary>
    private ToolStripProgressBar sprgProgress;
    private ToolStripMenuItem folderBrowserToolStripMenuItem;
    private ToolStripMenuItem photoBoxToolStripMenuItem;
    private ToolStripMenuItem eventRelayToolStripMenuItem;
    private ToolStripMenuItem settingsToolStripMenuItem;
    private ToolStripMenuItem openFolderToolStripMenuItem;
    private ToolStripMenuItem refreshToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator2;
    /// <summary>
    /// Hint label shown while no content is docked. CenterDropLabel positions it, and the dock
    /// opened and closed handlers toggle it.
    /// </summary>
    private Label lblDrop;
    private ToolStripMenuItem viewDetailsToolStripMenuItem;
    private ToolStripMenuItem updateToolStripMenuItem;
    private ToolStripMenuItem effectsItem2ToolStripMenuItem;
    private ToolStripMenuItem effectsItem3ToolStripMenuItem;
    private ToolStripMenuItem compressImageToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripMenuItem grayscale601ToolStripMenuItem;
    private ToolStripMenuItem invertToolStripMenuItem;
    private ToolStripMenuItem panelVisibleToolStripMenuItem;
    private ToolStripMenuItem grayscale709ToolStripMenuItem;
    private ToolStripMenuItem grayscale2020ToolStripMenuItem;
    private ToolStripMenuItem toolsToolStripMenuItem;
    private ToolStripMenuItem resizeImageToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator10;
    private ToolStripMenuItem edgeDetectionToolStripMenuItem;
    private ToolStripMenuItem sharpenToolStripMenuItem;
    private ToolStripMenuItem blurGaussianToolStripMenuItem;
    private ToolStripMenuItem blurDirectionalToolStripMenuItem;
    private ToolStripMenuItem cropToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripMenuItem cropAndFillToolStripMenuItem;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        MenuBar = new CustomMenuStrip();
        fileToolStripMenuItem = new ToolStripMenuItem();
        openNewImageToolStripMenuItem = new ToolStripMenuItem();
        openFolderToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator1 = new ToolStripSeparator();
        refreshToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator2 = new ToolStripSeparator();
        showPanelToolStripMenuItem = new ToolStripMenuItem();
        hidePanelToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator3 = new ToolStripSeparator();
        exitToolStripMenuItem = new ToolStripMenuItem();
        navigationToolStripMenuItem = new ToolStripMenuItem();
        navigationItem1ToolStripMenuItem = new ToolStripMenuItem();
        navigationItem2ToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator4 = new ToolStripSeparator();
        navigationItem3ToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator5 = new ToolStripSeparator();
        navigationItem4ToolStripMenuItem = new ToolStripMenuItem();
        nextPageToolStripMenuItem = new ToolStripMenuItem();
        navigationItem5ToolStripMenuItem = new ToolStripMenuItem();
        effectsToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator6 = new ToolStripSeparator();
        effectsItem1ToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator7 = new ToolStripSeparator();
        cropToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator8 = new ToolStripSeparator();
        rotate90ToolStripMenuItem = new ToolStripMenuItem();
        rotate90CcwToolStripMenuItem = new ToolStripMenuItem();
        flipHorizontalToolStripMenuItem = new ToolStripMenuItem();
        flipVerticalToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator9 = new ToolStripSeparator();
        grayscale601ToolStripMenuItem = new ToolStripMenuItem();
        grayscale709ToolStripMenuItem = new ToolStripMenuItem();
        grayscale2020ToolStripMenuItem = new ToolStripMenuItem();
        invertToolStripMenuItem = new ToolStripMenuItem();
        sharpenToolStripMenuItem = new ToolStripMenuItem();
        blurGaussianToolStripMenuItem = new ToolStripMenuItem();
        blurDirectionalToolStripMenuItem = new ToolStripMenuItem();
        edgeDetectionToolStripMenuItem = new ToolStripMenuItem();
        effectsItem2ToolStripMenuItem = new ToolStripMenuItem();
        effectsItem3ToolStripMenuItem = new ToolStripMenuItem();
        toolsToolStripMenuItem = new ToolStripMenuItem();
        viewDetailsToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator10 = new ToolStripSeparator();
        resizeImageToolStripMenuItem = new ToolStripMenuItem();
        compressImageToolStripMenuItem = new ToolStripMenuItem();
        viewToolStripMenuItem = new ToolStripMenuItem();
        viewItem1ToolStripMenuItem = new ToolStripMenuItem();
        darkThemeToolStripMenuItem = new ToolStripMenuItem();
        panelVisibleToolStripMenuItem = new ToolStripMenuItem();
        windowToolStripMenuItem = new ToolStripMenuItem();
        folderBrowserToolStripMenuItem = new ToolStripMenuItem();
        photoBoxToolStripMenuItem = new ToolStripMenuItem();
        eventRelayToolStripMenuItem = new ToolStripMenuItem();
        helpToolStripMenuItem = new ToolStripMenuItem();
        updateToolStripMenuItem = new ToolStripMenuItem();
        settingsToolStripMenuItem = new ToolStripMenuItem();
        dockLayout = new DockLayout();
        mStrip = new StatusBar();
        sslblStatus = new ToolStripStatusLabel();
        sslblInfo = new ToolStripStatusLabel();
        sprgProgress = new ToolStripProgressBar();
        lblDrop = new Label();
        cropAndFillToolStripMenuItem = new ToolStripMenuItem();
        MenuBar.SuspendLayout();
        mStrip.SuspendLayout();
        SuspendLayout();
        // 
        // MenuBar
        // 
        MenuBar.BackColor = Color.FromArgb(60, 63, 65);
        MenuBar.ForeColor = Color.FromArgb(220, 220, 220);
        MenuBar.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, navigationToolStripMenuItem, effectsToolStripMenuItem, toolsToolStripMenuItem, viewToolStripMenuItem, windowToolStripMenuItem, helpToolStripMenuItem });
        MenuBar.Location = new Point(0, 0);
        MenuBar.Name = StringResources.p(722676468);
        MenuBar.Padding = new Padding(3, 2, 0, 2);
        MenuBar.Size = new Size(1384, 25);
        MenuBar.TabIndex = 0;
        MenuBar.Text = StringResources.p(722676468);
        // 
        // fileToolStripMenuItem
        // 
        fileToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { openNewImageToolStripMenuItem, openFolderToolStripMenuItem, toolStripSeparator1, refreshToolStripMenuItem, toolStripSeparator2, showPanelToolStripMenuItem, hidePanelToolStripMenuItem, toolStripSeparator3, exitToolStripMenuItem });
        fileToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        fileToolStripMenuItem.Name = StringResources.p(722676254);
        fileToolStripMenuItem.ShortcutKeyDisplayString = string.Empty;
        fileToolStripMenuItem.Size = new Size(58, 21);
        fileToolStripMenuItem.Text = StringResources.p(722676241);
        // 
        // openNewImageToolStripMenuItem
        // 
        openNewImageToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        openNewImageToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        openNewImageToolStripMenuItem.Name = StringResources.p(722676284);
        openNewImageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
        openNewImageToolStripMenuItem.Size = new Size(190, 22);
        openNewImageToolStripMenuItem.Text = StringResources.p(722676267);
        openNewImageToolStripMenuItem.Click += openNewImageToolStripMenuItem_Click;
        // 
        // openFolderToolStripMenuItem
        // 
        openFolderToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        openFolderToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        openFolderToolStripMenuItem.Name = StringResources.p(722676314);
        openFolderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.D;
        openFolderToolStripMenuItem.Size = new Size(190, 22);
        openFolderToolStripMenuItem.Text = StringResources.p(722676291);
        openFolderToolStripMenuItem.Click += openFolderToolStripMenuItem_Click;
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator1.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator1.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator1.Name = StringResources.p(722676338);
        toolStripSeparator1.Size = new Size(187, 6);
        // 
        // refreshToolStripMenuItem
        // 
        refreshToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        refreshToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        refreshToolStripMenuItem.Name = StringResources.p(722675096);
        refreshToolStripMenuItem.ShortcutKeys = Keys.F2;
        refreshToolStripMenuItem.Size = new Size(190, 22);
        refreshToolStripMenuItem.Text = StringResources.p(722675074);
        refreshToolStripMenuItem.Click += refreshToolStripMenuItem_Click;
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator2.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator2.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator2.Name = StringResources.p(722675129);
        toolStripSeparator2.Size = new Size(187, 6);
        // 
        // showPanelToolStripMenuItem
        // 
        showPanelToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        showPanelToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        showPanelToolStripMenuItem.Name = StringResources.p(722675167);
        showPanelToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
        showPanelToolStripMenuItem.Size = new Size(190, 22);
        showPanelToolStripMenuItem.Text = StringResources.p(722675146);
        showPanelToolStripMenuItem.Click += showPanelToolStripMenuItem_Click;
        // 
        // hidePanelToolStripMenuItem
        // 
        hidePanelToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        hidePanelToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        hidePanelToolStripMenuItem.Name = StringResources.p(722675137);
        hidePanelToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
        hidePanelToolStripMenuItem.Size = new Size(190, 22);
        hidePanelToolStripMenuItem.Text = StringResources.p(722675178);
        hidePanelToolStripMenuItem.Click += hidePanelToolStripMenuItem_Click;
        // 
        // toolStripSeparator3
        // 
        toolStripSeparator3.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator3.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator3.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator3.Name = StringResources.p(722674975);
        toolStripSeparator3.Size = new Size(187, 6);
        // 
        // exitToolStripMenuItem
        // 
        exitToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        exitToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        exitToolStripMenuItem.Name = StringResources.p(722674949);
        exitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Q;
        exitToolStripMenuItem.Size = new Size(190, 22);
        exitToolStripMenuItem.Text = StringResources.p(722674992);
        exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
        // 
        // navigationToolStripMenuItem
        // 
        navigationToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        navigationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { navigationItem1ToolStripMenuItem, navigationItem2ToolStripMenuItem, toolStripSeparator4, navigationItem3ToolStripMenuItem, toolStripSeparator5, navigationItem4ToolStripMenuItem, nextPageToolStripMenuItem, navigationItem5ToolStripMenuItem });
        navigationToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationToolStripMenuItem.Name = StringResources.p(722674983);
        navigationToolStripMenuItem.Size = new Size(59, 21);
        navigationToolStripMenuItem.Text = StringResources.p(722675026);
        // 
        // navigationItem1ToolStripMenuItem
        // 
        navigationItem1ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        navigationItem1ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationItem1ToolStripMenuItem.Name = StringResources.p(722675009);
        navigationItem1ToolStripMenuItem.Size = new Size(180, 22);
        navigationItem1ToolStripMenuItem.Text = StringResources.p(722675052);
        navigationItem1ToolStripMenuItem.Visible = false;
        // 
        // navigationItem2ToolStripMenuItem
        // 
        navigationItem2ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        navigationItem2ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationItem2ToolStripMenuItem.Name = StringResources.p(722675043);
        navigationItem2ToolStripMenuItem.Size = new Size(180, 22);
        navigationItem2ToolStripMenuItem.Text = StringResources.p(722674830);
        navigationItem2ToolStripMenuItem.Visible = false;
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.BackColor = Color.FromArgb(60, 63, 65);
        toolStripSeparator4.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator4.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator4.Name = StringResources.p(722674821);
        toolStripSeparator4.Size = new Size(177, 6);
        toolStripSeparator4.Visible = false;
        // 
        // navigationItem3ToolStripMenuItem
        // 
        navigationItem3ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        navigationItem3ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationItem3ToolStripMenuItem.Name = StringResources.p(722674859);
        navigationItem3ToolStripMenuItem.Size = new Size(180, 22);
        navigationItem3ToolStripMenuItem.Text = StringResources.p(722674899);
        navigationItem3ToolStripMenuItem.Visible = false;
        // 
        // toolStripSeparator5
        // 
        toolStripSeparator5.BackColor = Color.FromArgb(60, 63, 65);
        toolStripSeparator5.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator5.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator5.Name = StringResources.p(722674886);
        toolStripSeparator5.Size = new Size(177, 6);
        toolStripSeparator5.Visible = false;
        // 
        // navigationItem4ToolStripMenuItem
        // 
        navigationItem4ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        navigationItem4ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationItem4ToolStripMenuItem.Name = StringResources.p(722674924);
        navigationItem4ToolStripMenuItem.Size = new Size(180, 22);
        navigationItem4ToolStripMenuItem.Text = StringResources.p(722674714);
        navigationItem4ToolStripMenuItem.Visible = false;
        // 
        // nextPageToolStripMenuItem
        // 
        nextPageToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        nextPageToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        nextPageToolStripMenuItem.Name = StringResources.p(722674705);
        nextPageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
        nextPageToolStripMenuItem.Size = new Size(180, 22);
        nextPageToolStripMenuItem.Text = StringResources.p(722674748);
        nextPageToolStripMenuItem.Click += nextPageToolStripMenuItem_Click;
        // 
        // navigationItem5ToolStripMenuItem
        // 
        navigationItem5ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        navigationItem5ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        navigationItem5ToolStripMenuItem.Name = StringResources.p(722674739);
        navigationItem5ToolStripMenuItem.Size = new Size(180, 22);
        navigationItem5ToolStripMenuItem.Text = StringResources.p(722674783);
        navigationItem5ToolStripMenuItem.Visible = false;
        // 
        // effectsToolStripMenuItem
        // 
        effectsToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        effectsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripSeparator6, effectsItem1ToolStripMenuItem, toolStripSeparator7, cropToolStripMenuItem, cropAndFillToolStripMenuItem, toolStripSeparator8, rotate90ToolStripMenuItem, rotate90CcwToolStripMenuItem, flipHorizontalToolStripMenuItem, flipVerticalToolStripMenuItem, toolStripSeparator9, grayscale601ToolStripMenuItem, grayscale709ToolStripMenuItem, grayscale2020ToolStripMenuItem, invertToolStripMenuItem, sharpenToolStripMenuItem, blurGaussianToolStripMenuItem, blurDirectionalToolStripMenuItem, edgeDetectionToolStripMenuItem, effectsItem2ToolStripMenuItem, effectsItem3ToolStripMenuItem });
        effectsToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        effectsToolStripMenuItem.Name = StringResources.p(722674770);
        effectsToolStripMenuItem.Size = new Size(68, 21);
        effectsToolStripMenuItem.Text = StringResources.p(722674812);
        // 
        // toolStripSeparator6
        // 
        toolStripSeparator6.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator6.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator6.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator6.Name = StringResources.p(722674793);
        toolStripSeparator6.Size = new Size(223, 6);
        toolStripSeparator6.Visible = false;
        // 
        // effectsItem1ToolStripMenuItem
        // 
        effectsItem1ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        effectsItem1ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        effectsItem1ToolStripMenuItem.Name = StringResources.p(722675596);
        effectsItem1ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.I;
        effectsItem1ToolStripMenuItem.Size = new Size(226, 22);
        effectsItem1ToolStripMenuItem.Text = StringResources.p(722675641);
        effectsItem1ToolStripMenuItem.Visible = false;
        effectsItem1ToolStripMenuItem.Click += effectsItem1ToolStripMenuItem_Click;
        // 
        // toolStripSeparator7
        // 
        toolStripSeparator7.BackColor = Color.FromArgb(60, 63, 65);
        toolStripSeparator7.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator7.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator7.Name = StringResources.p(722675624);
        toolStripSeparator7.Size = new Size(223, 6);
        // 
        // cropToolStripMenuItem
        // 
        cropToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        cropToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        cropToolStripMenuItem.Name = StringResources.p(722675662);
        cropToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Y;
        cropToolStripMenuItem.Size = new Size(226, 22);
        cropToolStripMenuItem.Text = StringResources.p(722675700);
        cropToolStripMenuItem.Click += cropToolStripMenuItem_Click;
        // 
        // toolStripSeparator8
        // 
        toolStripSeparator8.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator8.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator8.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator8.Name = StringResources.p(722675687);
        toolStripSeparator8.Size = new Size(223, 6);
        // 
        // rotate90ToolStripMenuItem
        // 
        rotate90ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        rotate90ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        rotate90ToolStripMenuItem.Name = StringResources.p(722675466);
        rotate90ToolStripMenuItem.ShortcutKeyDisplayString = StringResources.p(722675509);
        rotate90ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.OemQuestion;
        rotate90ToolStripMenuItem.Size = new Size(226, 22);
        rotate90ToolStripMenuItem.Text = StringResources.p(722675550);
        rotate90ToolStripMenuItem.Click += rotate90ToolStripMenuItem_Click;
        // 
        // rotate90CcwToolStripMenuItem
        // 
        rotate90CcwToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        rotate90CcwToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        rotate90CcwToolStripMenuItem.Name = StringResources.p(722675533);
        rotate90CcwToolStripMenuItem.ShortcutKeyDisplayString = StringResources.p(722675571);
        rotate90CcwToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Oemcomma;
        rotate90CcwToolStripMenuItem.Size = new Size(226, 22);
        rotate90CcwToolStripMenuItem.Text = StringResources.p(722675356);
        rotate90CcwToolStripMenuItem.Click += rotate90CcwToolStripMenuItem_Click;
        // 
        // flipHorizontalToolStripMenuItem
        // 
        flipHorizontalToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        flipHorizontalToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        flipHorizontalToolStripMenuItem.Name = StringResources.p(722675339);
        flipHorizontalToolStripMenuItem.Size = new Size(226, 22);
        flipHorizontalToolStripMenuItem.Text = StringResources.p(722675372);
        flipHorizontalToolStripMenuItem.Click += flipHorizontalToolStripMenuItem_Click;
        // 
        // flipVerticalToolStripMenuItem
        // 
        flipVerticalToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        flipVerticalToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        flipVerticalToolStripMenuItem.Name = StringResources.p(722675423);
        flipVerticalToolStripMenuItem.Size = new Size(226, 22);
        flipVerticalToolStripMenuItem.Text = StringResources.p(722675394);
        flipVerticalToolStripMenuItem.Click += flipVerticalToolStripMenuItem_Click;
        // 
        // toolStripSeparator9
        // 
        toolStripSeparator9.BackColor = Color.FromArgb(60, 63, 65);
        toolStripSeparator9.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator9.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator9.Name = StringResources.p(722675445);
        toolStripSeparator9.Size = new Size(223, 6);
        toolStripSeparator9.Visible = false;
        // 
        // grayscale601ToolStripMenuItem
        // 
        grayscale601ToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        grayscale601ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        grayscale601ToolStripMenuItem.Name = StringResources.p(722675227);
        grayscale601ToolStripMenuItem.Size = new Size(226, 22);
        grayscale601ToolStripMenuItem.Text = StringResources.p(722675260);
        grayscale601ToolStripMenuItem.Visible = false;
        grayscale601ToolStripMenuItem.Click += grayscale601ToolStripMenuItem_Click;
        // 
        // grayscale709ToolStripMenuItem
        // 
        grayscale709ToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        grayscale709ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        grayscale709ToolStripMenuItem.Name = StringResources.p(722675239);
        grayscale709ToolStripMenuItem.Size = new Size(226, 22);
        grayscale709ToolStripMenuItem.Text = StringResources.p(722675272);
        grayscale709ToolStripMenuItem.Click += grayscale709ToolStripMenuItem_Click;
        // 
        // grayscale2020ToolStripMenuItem
        // 
        grayscale2020ToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        grayscale2020ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        grayscale2020ToolStripMenuItem.Name = StringResources.p(722675315);
        grayscale2020ToolStripMenuItem.Size = new Size(226, 22);
        grayscale2020ToolStripMenuItem.Text = StringResources.p(722674069);
        grayscale2020ToolStripMenuItem.Visible = false;
        grayscale2020ToolStripMenuItem.Click += grayscale2020ToolStripMenuItem_Click;
        // 
        // invertToolStripMenuItem
        // 
        invertToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        invertToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        invertToolStripMenuItem.Name = StringResources.p(722674106);
        invertToolStripMenuItem.Size = new Size(226, 22);
        invertToolStripMenuItem.Text = StringResources.p(722674087);
        invertToolStripMenuItem.Click += invertToolStripMenuItem_Click;
        // 
        // sharpenToolStripMenuItem
        // 
        sharpenToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        sharpenToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        sharpenToolStripMenuItem.Name = StringResources.p(722674138);
        sharpenToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.R;
        sharpenToolStripMenuItem.Size = new Size(226, 22);
        sharpenToolStripMenuItem.Text = StringResources.p(722674116);
        sharpenToolStripMenuItem.Click += sharpenToolStripMenuItem_Click;
        // 
        // blurGaussianToolStripMenuItem
        // 
        blurGaussianToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        blurGaussianToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        blurGaussianToolStripMenuItem.Name = StringResources.p(722674171);
        blurGaussianToolStripMenuItem.Size = new Size(226, 22);
        blurGaussianToolStripMenuItem.Text = StringResources.p(722673950);
        blurGaussianToolStripMenuItem.Click += blurGaussianToolStripMenuItem_Click;
        // 
        // blurDirectionalToolStripMenuItem
        // 
        blurDirectionalToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        blurDirectionalToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        blurDirectionalToolStripMenuItem.Name = StringResources.p(722673937);
        blurDirectionalToolStripMenuItem.Size = new Size(226, 22);
        blurDirectionalToolStripMenuItem.Text = StringResources.p(722673971);
        blurDirectionalToolStripMenuItem.Click += blurDirectionalToolStripMenuItem_Click;
        // 
        // edgeDetectionToolStripMenuItem
        // 
        edgeDetectionToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        edgeDetectionToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        edgeDetectionToolStripMenuItem.Name = StringResources.p(722673954);
        edgeDetectionToolStripMenuItem.Size = new Size(226, 22);
        edgeDetectionToolStripMenuItem.Text = StringResources.p(722673995);
        edgeDetectionToolStripMenuItem.Click += edgeDetectionToolStripMenuItem_Click;
        // 
        // effectsItem2ToolStripMenuItem
        // 
        effectsItem2ToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        effectsItem2ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        effectsItem2ToolStripMenuItem.Name = StringResources.p(722674042);
        effectsItem2ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.E;
        effectsItem2ToolStripMenuItem.Size = new Size(226, 22);
        effectsItem2ToolStripMenuItem.Text = StringResources.p(722673818);
        effectsItem2ToolStripMenuItem.ToolTipText = StringResources.p(722673801);
        effectsItem2ToolStripMenuItem.Visible = false;
        // 
        // effectsItem3ToolStripMenuItem
        // 
        effectsItem3ToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        effectsItem3ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        effectsItem3ToolStripMenuItem.Name = StringResources.p(722673870);
        effectsItem3ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.E;
        effectsItem3ToolStripMenuItem.Size = new Size(226, 22);
        effectsItem3ToolStripMenuItem.Text = StringResources.p(722673900);
        effectsItem3ToolStripMenuItem.ToolTipText = StringResources.p(722673691);
        effectsItem3ToolStripMenuItem.Visible = false;
        // 
        // toolsToolStripMenuItem
        // 
        toolsToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewDetailsToolStripMenuItem, toolStripSeparator10, resizeImageToolStripMenuItem, compressImageToolStripMenuItem });
        toolsToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        toolsToolStripMenuItem.Name = StringResources.p(722673702);
        toolsToolStripMenuItem.Size = new Size(71, 21);
        toolsToolStripMenuItem.Text = StringResources.p(722673747);
        // 
        // viewDetailsToolStripMenuItem
        // 
        viewDetailsToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        viewDetailsToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        viewDetailsToolStripMenuItem.Name = StringResources.p(722673790);
        viewDetailsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.M;
        viewDetailsToolStripMenuItem.Size = new Size(295, 22);
        viewDetailsToolStripMenuItem.Text = StringResources.p(722673769);
        viewDetailsToolStripMenuItem.ToolTipText = StringResources.p(722674574);
        viewDetailsToolStripMenuItem.Click += viewDetailsToolStripMenuItem_Click;
        // 
        // toolStripSeparator10
        // 
        toolStripSeparator10.BackColor = Color.FromArgb(40, 40, 40);
        toolStripSeparator10.ForeColor = Color.FromArgb(220, 220, 220);
        toolStripSeparator10.Margin = new Padding(0, 0, 0, 1);
        toolStripSeparator10.Name = StringResources.p(722674609);
        toolStripSeparator10.Size = new Size(292, 6);
        // 
        // resizeImageToolStripMenuItem
        // 
        resizeImageToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        resizeImageToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        resizeImageToolStripMenuItem.Name = StringResources.p(722674647);
        resizeImageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.I;
        resizeImageToolStripMenuItem.Size = new Size(295, 22);
        resizeImageToolStripMenuItem.Text = StringResources.p(722674681);
        resizeImageToolStripMenuItem.Click += resizeImageToolStripMenuItem_Click;
        // 
        // compressImageToolStripMenuItem
        // 
        compressImageToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        compressImageToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        compressImageToolStripMenuItem.Name = StringResources.p(722674456);
        compressImageToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Alt | Keys.I;
        compressImageToolStripMenuItem.Size = new Size(295, 22);
        compressImageToolStripMenuItem.Text = StringResources.p(722674493);
        compressImageToolStripMenuItem.ToolTipText = StringResources.p(722674524);
        compressImageToolStripMenuItem.Click += compressImageToolStripMenuItem_Click;
        // 
        // viewToolStripMenuItem
        // 
        viewToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { viewItem1ToolStripMenuItem, darkThemeToolStripMenuItem, panelVisibleToolStripMenuItem });
        viewToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        viewToolStripMenuItem.Name = StringResources.p(722674359);
        viewToolStripMenuItem.Size = new Size(59, 21);
        viewToolStripMenuItem.Text = StringResources.p(722674399);
        // 
        // viewItem1ToolStripMenuItem
        // 
        viewItem1ToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        viewItem1ToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        viewItem1ToolStripMenuItem.Name = StringResources.p(722674380);
        viewItem1ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.K;
        viewItem1ToolStripMenuItem.Size = new Size(180, 22);
        viewItem1ToolStripMenuItem.Text = StringResources.p(722674207);
        viewItem1ToolStripMenuItem.Visible = false;
        // 
        // darkThemeToolStripMenuItem
        // 
        darkThemeToolStripMenuItem.BackColor = Color.FromArgb(60, 63, 65);
        darkThemeToolStripMenuItem.CheckOnClick = true;
        darkThemeToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        darkThemeToolStripMenuItem.Name = StringResources.p(722674192);
        darkThemeToolStripMenuItem.Size = new Size(180, 22);
        darkThemeToolStripMenuItem.Text = StringResources.p(722674236);
        darkThemeToolStripMenuItem.Click += darkThemeToolStripMenuItem_Click;
        // 
        // panelVisibleToolStripMenuItem
        // 
        panelVisibleToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        panelVisibleToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        panelVisibleToolStripMenuItem.Name = StringResources.p(722674223);
        panelVisibleToolStripMenuItem.Size = new Size(180, 22);
        panelVisibleToolStripMenuItem.Text = StringResources.p(722674262);
        panelVisibleToolStripMenuItem.ToolTipText = StringResources.p(722674247);
        panelVisibleToolStripMenuItem.Click += panelVisibleToolStripMenuItem_Click;
        // 
        // windowToolStripMenuItem
        // 
        windowToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        windowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { folderBrowserToolStripMenuItem, photoBoxToolStripMenuItem, eventRelayToolStripMenuItem });
        windowToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        windowToolStripMenuItem.Name = StringResources.p(722681246);
        windowToolStripMenuItem.Size = new Size(64, 21);
        windowToolStripMenuItem.Text = StringResources.p(722681228);
        // 
        // folderBrowserToolStripMenuItem
        // 
        folderBrowserToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        folderBrowserToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        folderBrowserToolStripMenuItem.Name = StringResources.p(722681277);
        folderBrowserToolStripMenuItem.Size = new Size(148, 22);
        folderBrowserToolStripMenuItem.Text = StringResources.p(722670583);
        folderBrowserToolStripMenuItem.Click += folderBrowserToolStripMenuItem_Click;
        // 
        // photoBoxToolStripMenuItem
        // 
        photoBoxToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        photoBoxToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        photoBoxToolStripMenuItem.Name = StringResources.p(722681250);
        photoBoxToolStripMenuItem.Size = new Size(148, 22);
        photoBoxToolStripMenuItem.Text = StringResources.p(722681285);
        photoBoxToolStripMenuItem.Click += photoBoxToolStripMenuItem_Click;
        // 
        // eventRelayToolStripMenuItem
        // 
        eventRelayToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        eventRelayToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        eventRelayToolStripMenuItem.Name = StringResources.p(722681330);
        eventRelayToolStripMenuItem.Size = new Size(148, 22);
        eventRelayToolStripMenuItem.Text = StringResources.p(722681110);
        eventRelayToolStripMenuItem.Click += eventRelayToolStripMenuItem_Click;
        // 
        // helpToolStripMenuItem
        // 
        helpToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { updateToolStripMenuItem, settingsToolStripMenuItem });
        helpToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        helpToolStripMenuItem.Name = StringResources.p(722681093);
        helpToolStripMenuItem.Size = new Size(61, 21);
        helpToolStripMenuItem.Text = StringResources.p(722681140);
        // 
        // updateToolStripMenuItem
        // 
        updateToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        updateToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        updateToolStripMenuItem.Name = StringResources.p(722681125);
        updateToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.U;
        updateToolStripMenuItem.Size = new Size(170, 22);
        updateToolStripMenuItem.Text = StringResources.p(722681166);
        updateToolStripMenuItem.Click += updateToolStripMenuItem_Click;
        // 
        // settingsToolStripMenuItem
        // 
        settingsToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        settingsToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        settingsToolStripMenuItem.Name = StringResources.p(722681153);
        settingsToolStripMenuItem.Size = new Size(170, 22);
        settingsToolStripMenuItem.Text = StringResources.p(722681197);
        settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
        // 
        // dockLayout
        // 
        dockLayout.BackColor = Color.FromArgb(60, 63, 65);
        dockLayout.Dock = DockStyle.Fill;
        dockLayout.Location = new Point(0, 25);
        dockLayout.Name = StringResources.p(722681184);
        dockLayout.Size = new Size(1384, 822);
        dockLayout.TabIndex = 1;
        dockLayout.AddItemSelectedHandler(new EventHandler<SelectionEventArgs>(this.dockLayout_ItemSelected));
        dockLayout.AddItemOpenedHandler(new EventHandler<SelectionEventArgs>(this.dockLayout_ItemOpened));
        dockLayout.AddItemClosedHandler(new EventHandler<SelectionEventArgs>(this.dockLayout_ItemClosed));
        dockLayout.SizeChanged += dockLayout_SizeChanged;
        // 
        // mStrip
        // 
        mStrip.AutoSize = false;
        mStrip.BackColor = Color.FromArgb(40, 40, 40);
        mStrip.ForeColor = Color.FromArgb(220, 220, 220);
        mStrip.Items.AddRange(new ToolStripItem[] { sslblStatus, sslblInfo, sprgProgress });
        mStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        mStrip.Location = new Point(0, 847);
        mStrip.Name = StringResources.p(722680976);
        mStrip.Padding = new Padding(0, 5, 0, 3);
        mStrip.Size = new Size(1384, 34);
        mStrip.SizingGrip = false;
        mStrip.TabIndex = 2;
        mStrip.Text = StringResources.p(722680976);
        // 
        // sslblStatus
        // 
        sslblStatus.Name = StringResources.p(722681016);
        sslblStatus.Size = new Size(56, 21);
        sslblStatus.Text = StringResources.p(722680994);
        // 
        // sslblInfo
        // 
        sslblInfo.LinkColor = Color.DodgerBlue;
        sslblInfo.Name = StringResources.p(722681045);
        sslblInfo.Size = new Size(0, 21);
        // 
        // sprgProgress
        // 
        sprgProgress.BackColor = Color.FromArgb(40, 40, 40);
        sprgProgress.ForeColor = Color.Gray;
        sprgProgress.Name = StringResources.p(722681082);
        sprgProgress.Size = new Size(100, 20);
        // 
        // lblDrop
        // 
        lblDrop.AutoSize = true;
        lblDrop.Location = new Point(509, 315);
        lblDrop.Name = StringResources.p(722681058);
        lblDrop.Size = new Size(296, 17);
        lblDrop.TabIndex = 3;
        lblDrop.Text = StringResources.p(722680844);
        // 
        // cropAndFillToolStripMenuItem
        // 
        cropAndFillToolStripMenuItem.BackColor = Color.FromArgb(40, 40, 40);
        cropAndFillToolStripMenuItem.ForeColor = Color.FromArgb(220, 220, 220);
        cropAndFillToolStripMenuItem.Name = StringResources.p(722680919);
        cropAndFillToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Y;
        cropAndFillToolStripMenuItem.Size = new Size(226, 22);
        cropAndFillToolStripMenuItem.Text = StringResources.p(722680948);
        cropAndFillToolStripMenuItem.Click += cropAndFillToolStripMenuItem_Click;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new SizeF(7f, 17f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1384, 881);
        Controls.Add(lblDrop);
        Controls.Add(dockLayout);
        Controls.Add(MenuBar);
        Controls.Add(mStrip);
        Icon = (Icon)resources.GetObject(StringResources.p(722677214));
        MainMenuStrip = MenuBar;
        Name = StringResources.p(722680933);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringResources.p(722681746);
        FormClosing += MainForm_FormClosing;
        FormClosed += MainForm_FormClosed;
        Load += MainForm_Load;
        Shown += MainForm_Shown;
        MenuBar.ResumeLayout(false);
        MenuBar.PerformLayout();
        mStrip.ResumeLayout(false);
        mStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private WindowsFormsSynchronizationContext syncContext;
    private readonly FolderBrowserForm folderBrowser;
    private readonly PhotoBoxControl photoBox;
    private readonly EventRelay eventRelay;
    /// <summary>
    /// Drives the fade-in by adding 0.05 opacity every 10 ms, so going from 0 to 1 takes about 20
    /// ticks, roughly 200 ms. It is disposed once full opacity is reached, so it serves a single
    /// fade.
    /// </summary>
    private readonly System.Windows.Forms.Timer _effectTimer = new System.Windows.Forms.Timer() { Interval = 10 };
    /// <summary>
    /// Set once the first close has been cancelled for the fade-out. The second FormClosing, raised
    /// by BeforeClosing's Close call, sees it and lets the close go through.
    /// </summary>
    private bool formClosingLock;
    /// <summary>
    /// Stops ProgressBar_Paint from re-entering itself while it is drawing.
    /// </summary>
    private bool isPaintingProgress;

    public MainForm()
    {
        // Must run first, because every control field is null until InitializeComponent creates
        // it.
        this.InitializeComponent();

        this.Text = Startup.DisplayVersion;
        // Starts fully transparent; _effectTimer_Tick raises the opacity after Shown.
        this.Opacity = 0.0;
        this.DoubleBuffered = true;
        // The tick handler is attached here, but the timer only starts in FadeIn.
        this._effectTimer.Tick += this._effectTimer_Tick;
        this.sprgProgress.Alignment = ToolStripItemAlignment.Right;
        this.sslblInfo.Alignment = ToolStripItemAlignment.Right;

        //
        Application.AddMessageFilter(new MessageFilter());
        // AddMessageFilter registers with the whole application, so these filters see messages for
        // every window of the process, not only this form.
        Application.AddMessageFilter(dockLayout.SplitterMessageFilter);
        Application.AddMessageFilter(dockLayout.SelectionMessageFilter);

        //
        // Build dock contents
        //
        this.folderBrowser = new FolderBrowserForm();
        // The width is 280 multiplied by DpiScaler.ScaleFactor() and truncated, so a result of 1.5
        // gives 420. The event relay then copies this width.
        this.folderBrowser.Width = (int)(280f * DpiScaler.ScaleFactor());
        this.eventRelay = new EventRelay();
        this.eventRelay.Width = this.folderBrowser.Width;
        this.photoBox = new PhotoBoxControl();
        this.photoBox.Width = this.photoBox.PreferredWidth();

        //
        this.dockLayout.Open(this.folderBrowser);
        this.dockLayout.Open(this.photoBox);
        this.dockLayout.Open(this.eventRelay);

        //
        ThemeManager.AddThemeChangedHandler(new ThemeManager.ThemeChangedHandler(this.OnThemeChanged));
        // All menu handlers, ProcessCmdKey and the dock handlers call GetInstance and rely on this
        // Initialize call having run with these exact objects.
        ImageViewerHost.GetInstance().Initialize(this, this.dockLayout, this.folderBrowser, this.photoBox, this.eventRelay);

        //
        // Init status components
        //
        this.sprgProgress.ProgressBar.Paint += this.ProgressBar_Paint;
        // Stays hidden until SetProgress receives a value above 0.
        this.sprgProgress.Visible = false;

        // change color and refresh, set initial values of UI
        this.UpdateTheme();
        // Sets sslblStatus directly. SetStatusText would return early at this point, because the
        // form is not yet Created.
        this.UpdateStatusText();
        ImageViewerHost.GetInstance().SetImageDetails(null);
    }

    /// <summary>
    /// Forwards every key to the image viewer.
    /// </summary>
    protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Base processing runs first so menu shortcuts still fire. The key is then forwarded to
        // the viewer host even when the base already handled it, and the base result is returned
        // unchanged.
        Boolean handled = base.ProcessCmdKey(ref msg, keyData);
        ImageViewerHost.GetInstance().HandleKey(keyData);
        return handled;
    }

    /// <summary>
    /// Opens the desktop folder.
    /// </summary>
    private void MainForm_Load(Object sender, EventArgs e)
    {
        // Starts in the Desktop directory that Environment.GetFolderPath reports for the current
        // user.
        ImageViewerHost.GetInstance().NavigateTo(
            Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
        );

        this.SetStatusInfoText(StringResources.p(722676004));
    }

    /// <summary>
    /// Fades the form in and checks the build date
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        // Runs before the fade starts, so the hint is already centred on the first visible frame.
        this.CenterDropLabel();
        ImageViewerHost.GetInstance().SetImageOpen(false);
        this.FadeIn();

        // The update item stays hidden until CheckForUpdateComplete shows it.
        this.updateToolStripMenuItem.Visible = false;
        ImageViewerHost.GetInstance().SetScaled(false);

        // BuildInfo.SetBuildDate runs on the thread pool. No continuation options are given, so
        // ContinueWith runs CheckForUpdateComplete after it whether it completed or faulted, on this UI thread.
        Task
            .Run(new Action(BuildInfo.SetBuildDate))
            .ContinueWith(this.CheckForUpdateComplete, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Waits for the panel to close, then fades the form out
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // This is the second pass: BeforeClosing's own Close call lands here, and returning
        // without setting Cancel lets the form close.
        if (this.formClosingLock)
            return;

        // Polls every 100 ms while the viewer panel is visible, pumping messages with DoEvents so
        // the window keeps responding. The status shows whole seconds as i / 10, so i = 37 shows
        // 3. After 151 polls, about 15 seconds, it shows a final message and proceeds anyway.
        var i = 0;
        while (ImageViewerHost.GetInstance().IsPanelVisible())
        {
            i++;
            System.Threading.Thread.Sleep(100);
            ImageViewerHost.GetInstance().ShowStatus($"{StringResources.p(722676043)}{i / 10}");
            Application.DoEvents();

            if (i > 150)
            {
                ImageViewerHost.GetInstance().ShowStatus(StringResources.p(722676074));
                break;
            }
        }

        // The first close is always cancelled so that the fade-out can run. BeforeClosing calls
        // Close again once opacity reaches 0.
        this.formClosingLock = true;
        e.Cancel = true;

        this.BeforeClosing();
    }

    private void BeforeClosing()
    {
        var form = this;
        // Fades out by 0.1 every 30 ms, so from full opacity it takes about 10 ticks, roughly 300
        // ms. The clamp to 0 absorbs any remainder left by repeated subtraction, and the timer is
        // stopped and disposed before Close.
        var timer = new System.Windows.Forms.Timer() { Interval = 30 };
        timer.Tick += (s, e) =>
        {
            if (form.Opacity > 0)
                form.Opacity += -0.1;

            if (form.Opacity <= 0)
            {
                form.Opacity = 0;
                timer.Stop();
                timer.Dispose();

                // close the form
                form.Close();
            }
        };

        timer.Start();
    }

    /// <summary>
    /// Releases the synchronization context.
    /// </summary>
    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.syncContext?.Dispose();
    }

    /// <summary>
    /// Handle Fade-in effect
    /// </summary>
    private void _effectTimer_Tick(object sender, EventArgs e)
    {
        // At 0.05 per tick the opacity climbs from 0 to 1 in about 20 ticks. The final assignment
        // snaps any overshoot or rounding to exactly 1.
        if (this.Opacity < 1d)
            this.Opacity += 0.05;

        if (this.Opacity >= 1d)
        {
            this._effectTimer.Stop();
            this.Opacity = 1d;
            this._effectTimer.Dispose();
        }
    }

    /// <summary>
    /// Start effect timer
    /// </summary>
    private void FadeIn()
    {
        this._effectTimer.Start();
    }

    /// <summary>
    /// Displays the state of the loaded image
    /// </summary>
    public void UpdateStatusText()
    {
        // Picks one of two texts depending on whether the viewer host reports the image as scaled.
        // It is called at startup and when the dock layout has no content left.
        if (ImageViewerHost.GetInstance().IsScaled())
            this.sslblStatus.Text = StringResources.p(722675857);
        else
            this.sslblStatus.Text = StringResources.p(722675788);
    }

    private void dockLayout_ItemSelected(object sender, SelectionEventArgs e)
    {
        e.Content();
    }

    /// <summary>
    /// Hides the drop hint when an image item is opened
    /// </summary>
    private void dockLayout_ItemOpened(object sender, SelectionEventArgs e)
    {
        // Only opening an ImageItem hides the hint and sets the image-open flag; other dock content
        // leaves both unchanged.
        var myImage = e.Content() as ImageItem;
        if (myImage != null)
        {
            this.lblDrop.Visible = false;
            ImageViewerHost.GetInstance().SetImageOpen(true);
        }
    }

    /// <summary>
    /// Shows the drop hint when no content is left
    /// </summary>
    private void dockLayout_ItemClosed(object sender, SelectionEventArgs e)
    {
        // When dockLayout.ActiveContent is null, the hint reappears, the image-open flag is cleared
        // and the status text is refreshed. Otherwise the hint stays hidden.
        if (this.dockLayout.ActiveContent is null)
        {
            ImageViewerHost.GetInstance().SetImageOpen(false);
            this.lblDrop.Visible = true;
            this.UpdateStatusText();
        }
        else
        {
            this.lblDrop.Visible = false;
        }

        var myImage = e.Content() as ImageItem;
        if (myImage != null)
        {
            // A full garbage collection is forced only when the closed item was an ImageItem.
            System.GC.Collect();
        }
    }

    private void dockLayout_SizeChanged(object sender, EventArgs e)
    {
        // Keeps the hint centred as the dock area is resized.
        this.CenterDropLabel();
    }

    /// <summary>
    /// Centers the drop hint
    /// </summary>
    private void CenterDropLabel()
    {
        // X is half the form width minus 100, and Y is half the dock height. With the designer
        // sizes, 1384 / 2 - 100 = 592 and 822 / 2 = 411.
        this.lblDrop.Location = new Point(this.Width / 2 - 100, this.dockLayout.Height / 2);
    }

    /// <summary>
    /// Paints the progress bar.
    /// </summary>
    private void ProgressBar_Paint(object sender, PaintEventArgs e)
    {
        // Drawing can cause another paint request. This flag returns early instead of drawing
        // twice.
        if (this.isPaintingProgress)
            return;

        this.isPaintingProgress = true;
        // The fill width is Value as a fraction of 100, times the bar width, so Value 40 on a
        // 100-pixel bar gives 40 pixels. The fill starts 2 pixels in from the top-left and is 4
        // pixels shorter than the bar.
        var width = this.sprgProgress.Value / 100f * this.sprgProgress.ProgressBar.Width;
        var rect = new RectangleF(2, 2, width, this.sprgProgress.ProgressBar.Height - 4);
        var brush = new SolidBrush(this.sprgProgress.ForeColor);
        try
        {
            e.Graphics.FillRectangle(brush, rect);
            ControlPaint.DrawBorder3D(e.Graphics, this.sprgProgress.ProgressBar.ClientRectangle, Border3DStyle.SunkenOuter);
        }
        finally
        {
            // The brush is released even if drawing throws.
            brush.Dispose();
        }
        this.isPaintingProgress = false;
    }

    /// <summary>
    /// Touches the progress bar
    /// </summary>
    public void SetProgress(int percentage)
    {
        var form = this;
        var value = percentage;

        // Does nothing before the handle exists, after disposal, or before the form is created, so
        // calls made too early or too late are dropped.
        if ((form.IsHandleCreated == false) ||
            (form.IsDisposed == true) ||
            (form.Created == false))
        {
            return;
        }

        // Clamps the value to 0..100. For example, 150 becomes 100, and -5 becomes 0, which hides
        // the bar.
        if (value < 0) value = 0;
        if (value > 100) value = 100;

        try
        {
            // Invoke is used even on the UI thread, where it runs the delegate directly. From a
            // worker thread it blocks until the UI thread has run it. Any exception, including one
            // raised while the form is closing, is swallowed.
            form.Invoke(new MethodInvoker(() =>
            {

                if ((form.sprgProgress.IsDisposed == false))
                {
                    if (value <= 0)
                    {
                        form.sprgProgress.Visible = false;
                        form.sprgProgress.Value = 0;
                    }
                    else
                    {
                        form.sprgProgress.Value = value;
                        form.sprgProgress.Visible = true;
                    }
                    // Refresh repaints the strip at once instead of waiting for the next paint
                    // cycle, so progress shows during long work on the UI thread.
                    form.mStrip.Refresh();
                }
            }));
        }
        catch { /* Do not throw any exceptions */ }
    }

    /// <summary>
    /// Updates the status message
    /// </summary>
    public void SetStatusText(string message)
    {
        var form = this;
        var outMessage = message;

        if ((form.IsHandleCreated == false) ||
            (form.IsDisposed == true) ||
            (form.Created == false))
        {
            return;
        }

        // All exceptions are swallowed, so a call that races with shutdown simply does nothing.
        try
        {
            // Switches to the UI thread only when called from another thread. Both branches skip
            // the text when the label is disposed, but still refresh the strip.
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(() =>
                {
                    // Check if the label has been disposed
                    if ((form.sslblStatus.IsDisposed == false))
                    {
                        form.sslblStatus.Text = outMessage;
                    }
                    form.mStrip.Refresh();
                }));
            }
            else
            {
                // Check if the label has been disposed
                if ((form.sslblStatus.IsDisposed == false))
                {
                    form.sslblStatus.Text = outMessage;
                }
                form.mStrip.Refresh();
            }
        }
        catch { /* Do not throw any exceptions */ }
    }

    /// <summary>
    /// Updates the informational message
    /// </summary>
    public void SetStatusInfoText(string message)
    {
        var form = this;
        var outMessage = message;

        if ((form.IsHandleCreated == false) ||
            (form.IsDisposed == true) ||
            (form.Created == false))
        {
            return;
        }

        try
        {
            // Same pattern as SetStatusText, applied to the right-aligned sslblInfo.
            if (form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(() =>
                {
                    // Check if the label has been disposed
                    if ((form.sslblInfo.IsDisposed == false))
                    {
                        form.sslblInfo.Text = outMessage;
                    }
                    form.mStrip.Refresh();
                }));
            }
            else
            {
                // Check if the label has been disposed
                if ((form.sslblInfo.IsDisposed == false))
                {
                    form.sslblInfo.Text = outMessage;
                }
                form.mStrip.Refresh();
            }
        }
        catch { /* Do not throw any exceptions */ }
    }

    /// <summary>
    /// Registered with ThemeManager in the constructor, so each theme change re-applies the
    /// colours.
    /// </summary>
    private void OnThemeChanged()
    {
        this.UpdateTheme();
    }

    private void UpdateTheme()
    {
        // Each panel refreshes first. Then the hint, every content returned by
        // dockLayout.GetAllContents() and the status items take their colours from the current theme, and the final Refresh
        // repaints the whole form.
        this.folderBrowser.Refresh();
        this.eventRelay.ApplyTheme();
        this.photoBox.ApplyTheme();
        //
        this.lblDrop.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
        this.lblDrop.ForeColor = ThemeManager.GetCurrent().GetPalette().GetSecondaryTextColor();
        foreach (DockContent c in dockLayout.GetAllContents())
        {
            c.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
        }
        sslblStatus.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
        sslblInfo.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
        sslblStatus.ForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
        sslblInfo.ForeColor = ThemeManager.GetCurrent().GetPalette().GetTextColor();
        sprgProgress.BackColor = ThemeManager.GetCurrent().GetPalette().GetBackgroundColor();
        sprgProgress.ForeColor = ThemeManager.GetCurrent().GetPalette().GetSecondaryTextColor();

        this.Refresh();
    }

    /// <summary>
    /// Opens a new image.
    /// </summary>
    private void openNewImageToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        var filePath = String.Empty;
        // Only OK counts; any other result is a cancel.
        var dlg = new System.Windows.Forms.OpenFileDialog()
        {
            CheckFileExists = true,
            RestoreDirectory = true,
            Multiselect = false,
        };
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            filePath = dlg.FileName;
            // Multiselect is off, so FileName holds the single chosen path.
            ImageViewerHost.GetInstance().LoadImageFile(filePath);
        }

    }

    /// <summary>
    /// Chooses a new folder
    /// </summary>
    private void openFolderToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        // Same result test as the file dialog. Only a confirmed folder is passed to NavigateTo.
        var dlg = new System.Windows.Forms.FolderBrowserDialog
        {
            Description = StringResources.p(722676409),
        };
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            var path = dlg.SelectedPath;
            ImageViewerHost.GetInstance().NavigateTo(path);
        }
    }

    private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ImageViewerHost.GetInstance().RefreshNavigation();
    }

    private void showPanelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ImageViewerHost.GetInstance().ShowPanel();
    }

    private void hidePanelToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ImageViewerHost.GetInstance().HidePanel();
    }

    /// <summary>
    /// Closes the form on click of "File" > "Exit" menu.
    /// </summary>
    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void nextPageToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ImageViewerHost.GetInstance().NextPage();
    }

    /// <summary>
    /// Switches between the dark and the light theme
    /// </summary>
    private void darkThemeToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // With CheckOnClick set, Checked has already flipped by the time Click fires, so Checked
        // here is the new state.
        if (this.darkThemeToolStripMenuItem.Checked)
            ThemeManager.SetTheme(new DarkTheme());
        else
            ThemeManager.SetTheme(new LightTheme());

        this.Refresh();
    }

    private void panelVisibleToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // This item has no CheckOnClick, so the handler flips Checked itself before passing the
        // new state to the viewer host.
        this.panelVisibleToolStripMenuItem.Checked = !this.panelVisibleToolStripMenuItem.Checked;
        ImageViewerHost.GetInstance().SetPanelVisible(this.panelVisibleToolStripMenuItem.Checked);
    }

    private void folderBrowserToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.ToggleDockContent(this.folderBrowser);
    }

    private void photoBoxToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.ToggleDockContent(this.photoBox);
    }

    private void eventRelayToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.ToggleDockContent(this.eventRelay);
    }

    /// <summary>
    /// Removes the content from the dock layout when it is docked, otherwise adds it
    /// </summary>
    private void ToggleDockContent(BaseForm content)
    {
        // The three Window menu handlers are its only callers.
        if (content.ParentContainer is null)
            this.dockLayout.Open(content);
        else
            this.dockLayout.Close(content);
    }

    /// <summary>
    /// Checks for a newer version in the background
    /// </summary>
    private void updateToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Runs on the thread pool so the network reads do not block the UI. RunUpdateCheck
        // overwrites both empty fields.
        var checker = new UpdateChecker
        {
            downloadUrl = string.Empty,
            responseText = string.Empty
        };
        Task.Run(checker.RunUpdateCheck);
    }

    private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Shown modally and centred on this form, then disposed, because a form shown with
        // ShowDialog is not disposed when it closes.
        var dlg = new SettingsDialog();
        dlg.Owner = this;
        dlg.StartPosition = FormStartPosition.CenterParent;
        dlg.ShowDialog();
        dlg.Dispose();
    }

    private void effectsItem1ToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    //
    // Effect events
    // 

    private void cropToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Each effect handler below maps its menu item to one ImageEffect.EffectType and passes it
        // to ApplyEffect on the viewer host.
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.Crop);
    }

    private void cropAndFillToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.CropAndFill);
    }

    private void flipHorizontalToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.FlipHorizontal);
    }

    private void flipVerticalToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.FlipVertical);
    }

    private void rotate90ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.Rotate90);
    }

    private void rotate90CcwToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.Rotate90CCW);
    }

    private void grayscale601ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.GrayscaleBT601);
    }

    private void grayscale709ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.GrayscaleBT709);
    }

    private void grayscale2020ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        // The 2020 menu item maps to GrayscaleBT2100.
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.GrayscaleBT2100);
    }

    private void invertToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.Invert);
    }

    private void sharpenToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.Sharpen);
    }

    private void blurGaussianToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.GaussianBlur);
    }

    private void blurDirectionalToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.DirectionalBlur);
    }

    private void edgeDetectionToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
    {
        ImageViewerHost.GetInstance().ApplyEffect(ImageEffect.EffectType.EdgeDetect);
    }

    /// <summary>
    /// Shows the metadata of the current image
    /// </summary>
    private void viewDetailsToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // The status is set before the file check, so if the path check fails and the method
        // returns, this text stays.
        this.SetStatusText(StringResources.p(722676386));
        this.SetStatusInfoText(string.Empty);

        // A null path or a missing file ends the command without a message.
        var filePath = ImageViewerHost.GetInstance().GetImagePath();
        if (filePath == null || !System.IO.File.Exists(filePath))
            return;

        try
        {
            // Each returned directory is written as its name, followed by one line per tag and
            // then a blank line.
            var directories =
                MetadataExtractor
                    .ImageMetadataReader
                    .ReadMetadata(filePath);
            //
            var b = new System.Text.StringBuilder();
            // An empty result leaves the text empty, and the dialog still opens.
            if (directories is not null && directories.Any())
            {
                foreach (var directory in directories)
                {
                    b.AppendLine(directory.Name);

                    foreach (var tag in directory.Tags)
                    {
                        b.AppendLine($"{tag}");
                    }
                    b.AppendLine();
                }
            }

            //
            var frm = new MetadataDialog()
            {
                Owner = this,
                StartPosition = FormStartPosition.CenterParent
            };
            frm.ShowText(b.ToString());
            frm.ShowDialog();
            frm.Dispose();
        }
        catch (Exception ex)
        {
            // Any read failure, such as an unsupported file format, is shown as a warning that
            // includes the full exception text.
            MessageBoxForm.ShowWarning($"{StringResources.p(722676431)}{Environment.NewLine}{ex}", StringResources.p(722672143), MessageOptions.None);
        }
        // Reached after both success and failure, clearing the status text.
        this.SetStatusText(string.Empty);
    }

    /// <summary>
    /// Asks for a new size and resizes the current image.
    /// </summary>
    private async void resizeImageToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        this.SetStatusText(StringResources.p(722677532));
        this.SetStatusInfoText(string.Empty);

        var path = ImageViewerHost.GetInstance().GetImagePath();

        // A null path or a missing file ends the command without a message.
        if (path is null || System.IO.File.Exists(path) is false)
            return;

        var nw = 0;
        var nh = 0;
        // Repeats the prompt until the reply gives a usable size or the user cancels. An empty or
        // null reply cancels.
        while (true)
        {
            var prompt = $"{StringResources.p(722677515)}{Environment.NewLine}{StringResources.p(722677584)}{Environment.NewLine}{StringResources.p(722677391)}{Environment.NewLine}{StringResources.p(722677428)}{Environment.NewLine}{StringResources.p(722677449)}{Environment.NewLine}{StringResources.p(722677474)}";
            var resizeInfo = MessageBoxHelper.ShowMessageBoxForHandle(this.Handle, prompt, StringResources.p(722677532), System.Windows.MessageBoxImage.Information, string.Empty);

            if (string.IsNullOrEmpty(resizeInfo))
            {
                this.SetStatusText(StringResources.p(722677309));
                this.SetStatusInfoText(string.Empty);
                return;
            }

            // Full-width commas are turned into ASCII ones, so '800，600' and '800,600' both split
            // into the same two parts.
            resizeInfo = resizeInfo.Replace('，', ',').Trim();
            string[] p = resizeInfo.Split(new[] { ',' }, StringSplitOptions.None);
            // TryParse sets nw to 0 on failure. A blank first part, as in ',600', is therefore
            // allowed and means width 0, while a non-blank part that cannot be parsed shows an
            // error and prompts again.
            var isValid = int.TryParse(p[0], out nw);

            if (p[0].Length > 0 && !isValid)
            {
                NativeDialogs.Show(this.Handle, StringResources.p(722677284), StringResources.p(722677313), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
            else
            {
                // nh is reset on each pass, so a reply without a second part, such as '800',
                // leaves the height at 0.
                nh = 0;
                if (p.Length > 1)
                {
                    isValid = int.TryParse(p[1], out nh);
                    if (p[1].Length > 0 && !isValid)
                    {
                        NativeDialogs.Show(this.Handle, StringResources.p(722677284), StringResources.p(722677313), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        continue;
                    }
                }

                // Neither side may be negative, and at least one must be non-zero. So '800' and
                // ',600' pass, while '0,0' and '-5,10' show the error and prompt again.
                if (nw >= 0 && nh >= 0 && (nw != 0 || nh != 0))
                    break;

                NativeDialogs.Show(this.Handle, StringResources.p(722677284), StringResources.p(722677313), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        this.SetStatusText(StringResources.p(722677360));

        var sw = new Stopwatch();
        sw.Restart();
        // The parsed sizes are passed with CropScaleMode.Max, and 0 stands for a side the user
        // left blank. A null result counts as failure.
        var result = await ImageViewerHost.GetInstance().ProcessImageAsync(path, nw, nh, CropScaleMode.Max);
        sw.Stop();
        // Converts elapsed ticks to milliseconds: 30,000 ticks at a Frequency of 10,000,000 give 3
        // ms.
        float elapsedMs = sw.ElapsedTicks * 1000f / Stopwatch.Frequency;

        if (result != null)
        {
            this.SetStatusText(System.IO.Path.GetFileName(path) + StringResources.p(722676103));
            this.SetStatusInfoText($"{StringResources.p(722676140)}{elapsedMs.ToString(StringResources.p(722673035))}{StringResources.p(722673024)}");
        }
        else
            this.SetStatusText(System.IO.Path.GetFileName(path) + StringResources.p(722676181));
    }

    /// <summary>
    /// Compresses the current image losslessly.
    /// </summary>
    private async void compressImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
        this.SetStatusText(StringResources.p(722676829));
        this.SetStatusInfoText(string.Empty);

        var path = ImageViewerHost.GetInstance().GetImagePath();

        if (path is null || System.IO.File.Exists(path) is false)
            return;

        this.SetStatusText(StringResources.p(722676804));

        var sw = new Stopwatch();
        sw.Restart();
        // The message from the tuple is shown on success and on failure. A failure with an empty
        // message gets a fixed text instead.
        var (success, message) = await ImageViewerHost.GetInstance().TryLosslessCompressAsync(path);
        sw.Stop();
        // Converted to seconds, unlike the milliseconds shown after a resize.
        float elapsedSeconds = (float)sw.ElapsedTicks / Stopwatch.Frequency;

        if (success)
        {
            this.SetStatusText($"{StringResources.p(722677653)}{System.IO.Path.GetFileName(path)}{StringResources.p(722677636)}{message}{StringResources.p(722677669)}");
            this.SetStatusInfoText($"{StringResources.p(722677722)}{elapsedSeconds.ToString(StringResources.p(722673565))}{StringResources.p(722677703)}");
        }
        else if (string.IsNullOrEmpty(message))
        {
            this.SetStatusText(StringResources.p(722677653) + System.IO.Path.GetFileName(path) + StringResources.p(722677756));
        }
        else
        {
            this.SetStatusText($"{StringResources.p(722677653)}{System.IO.Path.GetFileName(path)}{StringResources.p(722677743)}{message}{StringResources.p(722677669)}");
        }
    }

    /// <summary>
    /// Shows the update item for builds made after August 2024
    /// </summary>
    private void CheckForUpdateComplete(Task task)
    {
        // Runs on the UI thread as the continuation of the startup task and compares the year and
        // month of BuildInfo.ReleaseDate. Only when that test passes are the update item shown and
        // SetScaled(true) called.
        if (BuildInfo.ReleaseDate.Year > 2024 || BuildInfo.ReleaseDate.Year == 2024 && BuildInfo.ReleaseDate.Month > 8)
        {
            this.updateToolStripMenuItem.Visible = true;
            ImageViewerHost.GetInstance().SetScaled(true);
        }
    }

    /// <summary>
    /// Reads the latest version from the web and offers the download
    /// </summary>
    private sealed class UpdateChecker
    {
        /// <summary>
        /// Holds the URL of the latest fetch attempt. When a newer version is found, this URL is
        /// opened in the shell.
        /// </summary>
        public string downloadUrl;
        public string responseText;
        /// <summary>
        /// Set to Success only when a full response has been read.
        /// </summary>
        public WebExceptionStatus webStatus;

        internal void RunUpdateCheck()
        {
            // One WebClient serves both fetch attempts and is disposed at the end.
            using (var client = new WebClient())
            {
                try
                {
                    // First source. Any failure, not only a WebException, records ReceiveFailure
                    // and triggers the fallback.
                    this.downloadUrl = StringResources.p(722677230);
                    using (var stream = client.OpenRead(this.downloadUrl))
                    using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                    {
                        this.responseText = reader.ReadToEnd();
                    }
                    this.webStatus = WebExceptionStatus.Success;
                }
                catch
                {
                    this.webStatus = WebExceptionStatus.ReceiveFailure;
                }

                if (this.webStatus != WebExceptionStatus.Success)
                {
                    try
                    {
                        // Fallback source. Here a WebException keeps its own Status, and other
                        // errors map to ReceiveFailure.
                        this.downloadUrl = StringResources.p(722677041);
                        using (var stream = client.OpenRead(this.downloadUrl))
                        using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            this.responseText = reader.ReadToEnd();
                        }
                        this.webStatus = WebExceptionStatus.Success;
                    }
                    catch (WebException ex)
                    {
                        this.webStatus = ex.Status;
                    }
                    catch
                    {
                        this.webStatus = WebExceptionStatus.ReceiveFailure;
                    }
                }

                // If both sources fail, the check ends without a message.
                if (this.webStatus != WebExceptionStatus.Success)
                    return;

                // Parsing steps: take the text starting 9 characters after the last occurrence of
                // the marker, cut it at the first terminator, turn 'V' into 'v', remove a second
                // resource string, and parse what remains.
                if (this.responseText.Contains(StringResources.p(722677118)))
                {
                    var index = this.responseText.LastIndexOf(StringResources.p(722677118));
                    var version = this.responseText.Substring(index + 9);
                    // If the terminator is missing after the marker, no message is shown at all.
                    if (version.Contains(StringResources.p(722677095)))
                    {
                        index = version.IndexOf(StringResources.p(722677095));
                        version = version.Substring(0, index);
                        version = version.Replace('V', 'v');
                        // System.Version needs two to four dot-separated numbers, as in 2.3.1, and
                        // the result is compared with Application.ProductVersion.
                        var latestVersion = new Version(version.Replace(StringResources.p(722676890), string.Empty));
                        var currentVersion = new Version(Application.ProductVersion);
                        // A newer version shows an information box first and then opens
                        // downloadUrl through the shell. downloadUrl holds whichever source
                        // answered.
                        if (latestVersion > currentVersion)
                        {
                            MessageBoxForm.ShowInformation(StringResources.p(722676882), StringResources.p(722676949), MessageOptions.None);
                            Process.Start(new ProcessStartInfo(this.downloadUrl) { UseShellExecute = true });
                            return;
                        }

                        // Reached when the parsed version is equal to or older than the running
                        // one.
                        MessageBoxForm.ShowInformation(StringResources.p(722676932), StringResources.p(722676965), MessageOptions.None);
                    }
                }
                else
                {
                    // Reached when the response does not contain the marker at all.
                    MessageBoxForm.ShowInformation(StringResources.p(722676756), StringResources.p(722676965), MessageOptions.None);
                }
            }
        }
    }
}
