/*
 * Builds the application's main window: a tabbed document area with docked Workspace and Output
 * panels, a toolbar, a menu bar and a status bar, and routes every file, edit and tool command to
 * the matching handler. Documents live as tabs that a ViewManager creates and removes. The
 * handlers treat the selected tab as a LegongView and pass the edit commands to the ViewManager.
 * The constructor fixes the setup order: the image list and ViewManager must exist before the
 * menus are built. Command-line arguments then open as documents.
 */
using System;
using Crownwood.Magic;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Legong.DockBars;
using Legong.Views;
using Legong.ExternalTools;

namespace Legong
{
	/// <summary>
	/// Main frame.
	/// 
	/// Use the magiclibrary gui framework
	/// </summary>
	public class MainFrame : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds one tab per open document. Every handler casts SelectedTab to LegongView, so each
		/// tab placed here must be a LegongView; SelectedTab is null when no document is open.
		/// </summary>
		private Crownwood.Magic.Controls.TabControl tabDocuments;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.SaveFileDialog dlgSaveFile;
        /// <summary>
        /// Created at the end of the constructor with this form as Parent; it loads and saves the
        /// window placement under a registry path and raises LoadStateEvent and SaveStateEvent for
        /// extra per-application values.
        /// </summary>
        private Legong.Tools.WindowStateHandler m_windowState;
        private Crownwood.Magic.Menus.MenuControl menuMain;
        private System.Windows.Forms.ToolBar toolbarMain;
        private System.Windows.Forms.StatusBar statusBar;

        // Dock Windows
        private WorkspaceBar m_objWorkspaceBar;
        private OutputBar m_objOutputBar;

        // Docking-Manager
		private DockingManager	m_objDockingManager;

        // Recently opened files
        MenuCommand m_objRecentFileSubMenu;
        /// <summary>
        /// Kept as fields so OpenFile can insert new entries at the top of the Recent Files submenu
        /// after the File menu has been built.
        /// </summary>
        MenuCommand m_objRecentProjectSubMenu;

        // App Toolbar
        private ToolBarButton	m_btnOpenFile = null;
        /// <summary>
        /// Each button is kept in a field because OnToolbarButtonClick identifies the clicked
        /// button by reference, comparing e.Button against these fields.
        /// </summary>
        private ToolBarButton	m_btnSaveFile = null;
        private ToolBarButton	m_btnSaveAll = null;
        private ToolBarButton	m_btnNewFile = null;
        private ToolBarButton	m_btnCut = null;
        private ToolBarButton	m_btnCopy = null;
        private ToolBarButton	m_btnPaste = null;
        private ToolBarButton	m_btnUndo = null;
        private ToolBarButton	m_btnRedo = null;

		/// <summary>
		/// Creates and removes the document tabs. The Edit menu binds its delegates straight to
		/// this object's methods, so it must be assigned before initMenu runs.
		/// </summary>
		private Legong.Views.ViewManager m_objViewManager = null;
        /// <summary>
        /// Shared by the menu commands, whose image numbers index the 16x16 frames of the toolbar
        /// bitmap strip; Magenta pixels are drawn transparent.
        /// </summary>
        private System.Windows.Forms.ImageList m_objImageList;

		/// <summary>
		/// Stays null in this class, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainFrame()
		{
			InitializeComponent();

			// Keeps the splash visible for 1.5 seconds after the designer controls are created,
			// then closes it before the rest of the setup runs.
			System.Threading.Thread.Sleep(1500);
			SplashWorker.Close();

			this.Text = Application.ProductName + " " + Application.ProductVersion;

			// We don't want flicker due to the docking.
			// Object m_objDockingManager handles all the non-mdi
			// child docking operations

            m_objImageList = ResourceHelper.LoadBitmapStrip(this.GetType(), 
                "Legong.toolbar.bmp", 
                new Size(16, 16), 
                new Point(0, 0));
            m_objImageList.TransparentColor = Color.Magenta;

            // The docking manager places its content windows around tabDocuments, which it treats
            // as the inner control that docking must not cover.
            m_objDockingManager = new DockingManager(this, VisualStyle.IDE);
            m_objDockingManager.InnerControl = tabDocuments;

			// Must come before initMenu: initEditMenu creates EventHandler delegates on this
			// object's methods, and building a delegate on a null instance throws.
			m_objViewManager = new Legong.Views.ViewManager(tabDocuments);

			//Workspace
			m_objWorkspaceBar = new WorkspaceBar();
            // Each panel is registered as docking content under its title, with no image, and then
            // docked to its starting side: Workspace on the left, Output at the bottom.
            Content objWorkspaceContent = m_objDockingManager.Contents.Add(m_objWorkspaceBar, "Workspace", null, 0);
            m_objDockingManager.AddContentWithState(objWorkspaceContent, State.DockLeft);


			//Output
			m_objOutputBar = new OutputBar();
            Content objOutputContent = m_objDockingManager.Contents.Add(m_objOutputBar, "Output", null, 0);
            m_objDockingManager.AddContentWithState(objOutputContent, State.DockBottom);

			//Statusbar
			// Initialize statusbar panels
			statusBar = new System.Windows.Forms.StatusBar();
			statusBar.Dock =DockStyle.Bottom;		
			statusBar.ShowPanels=true;
			this.Controls.Add(statusBar);

			// The toolbar is added before the menu. Both need m_objImageList and m_objViewManager,
			// which are already set at this point.
			initToolbar();
			initMenu();

			// WindowStateHandler looks after loading and saving the window
			// position, size and state.
			m_windowState = new Legong.Tools.WindowStateHandler();
			m_windowState.Parent = this;

			// RegistryPath has no trailing "\\".
			m_windowState.RegistryPath = "Software\\Legong_Org\\Legong";	
			m_windowState.LoadStateEvent += new Legong.Tools.WindowStateHandler.WindowStateDelegate(LoadState);
			m_windowState.SaveStateEvent += new Legong.Tools.WindowStateHandler.WindowStateDelegate(SaveState);

            // Element 0 of GetCommandLineArgs is the program itself, so the loop starts at 1. For
            // example, "Legong.exe A.java B.java" opens two tabs, A.java and then B.java.
            string[] strArgs = Environment.GetCommandLineArgs();
            for (int i=1; i<strArgs.Length; i++) m_objViewManager.NewView(strArgs[i]);
		}

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; a finalizer call passes
			// false and goes straight to the base class.
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated setup. Most properties come from the form's resource file. The open
		/// dialog allows several files at once, so OpenFile loops over FileNames. The save dialog
		/// defaults to a "java" extension and the name "LegongDoc". The tab control's close button
		/// is wired to OnClosePressed.
		/// </summary>
		private void InitializeComponent()
		{
             System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainFrame));
             this.tabDocuments = new Crownwood.Magic.Controls.TabControl();
             this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
             this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
             this.printDialog1 = new System.Windows.Forms.PrintDialog();
             this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
             this.SuspendLayout();
             // 
             // tabDocuments
             // 
             this.tabDocuments.AccessibleDescription = ((string)(resources.GetObject("tabDocuments.AccessibleDescription")));
             this.tabDocuments.AccessibleName = ((string)(resources.GetObject("tabDocuments.AccessibleName")));
             this.tabDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabDocuments.Anchor")));
             this.tabDocuments.AutoScroll = ((bool)(resources.GetObject("tabDocuments.AutoScroll")));
             this.tabDocuments.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabDocuments.AutoScrollMargin")));
             this.tabDocuments.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabDocuments.AutoScrollMinSize")));
             this.tabDocuments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabDocuments.BackgroundImage")));
             this.tabDocuments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabDocuments.Dock")));
             this.tabDocuments.Enabled = ((bool)(resources.GetObject("tabDocuments.Enabled")));
             this.tabDocuments.Font = ((System.Drawing.Font)(resources.GetObject("tabDocuments.Font")));
             this.tabDocuments.HotTrack = true;
             this.tabDocuments.IDEPixelArea = true;
             this.tabDocuments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabDocuments.ImeMode")));
             this.tabDocuments.Location = ((System.Drawing.Point)(resources.GetObject("tabDocuments.Location")));
             this.tabDocuments.Name = "tabDocuments";
             this.tabDocuments.PositionTop = true;
             this.tabDocuments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabDocuments.RightToLeft")));
             this.tabDocuments.ShowArrows = true;
             this.tabDocuments.ShowClose = true;
             this.tabDocuments.Size = ((System.Drawing.Size)(resources.GetObject("tabDocuments.Size")));
             this.tabDocuments.TabIndex = ((int)(resources.GetObject("tabDocuments.TabIndex")));
             this.tabDocuments.Text = resources.GetString("tabDocuments.Text");
             this.tabDocuments.Visible = ((bool)(resources.GetObject("tabDocuments.Visible")));
             this.tabDocuments.ClosePressed += new System.EventHandler(this.OnClosePressed);
             // 
             // dlgOpenFile
             // 
             this.dlgOpenFile.Filter = resources.GetString("dlgOpenFile.Filter");
             this.dlgOpenFile.Multiselect = true;
             this.dlgOpenFile.Title = resources.GetString("dlgOpenFile.Title");
             // 
             // dlgSaveFile
             // 
             this.dlgSaveFile.DefaultExt = "java";
             this.dlgSaveFile.FileName = "LegongDoc";
             this.dlgSaveFile.Filter = resources.GetString("dlgSaveFile.Filter");
             this.dlgSaveFile.Title = resources.GetString("dlgSaveFile.Title");
             // 
             // printPreviewDialog1
             // 
             this.printPreviewDialog1.AccessibleDescription = ((string)(resources.GetObject("printPreviewDialog1.AccessibleDescription")));
             this.printPreviewDialog1.AccessibleName = ((string)(resources.GetObject("printPreviewDialog1.AccessibleName")));
             this.printPreviewDialog1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printPreviewDialog1.Anchor")));
             this.printPreviewDialog1.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.AutoScaleBaseSize")));
             this.printPreviewDialog1.AutoScroll = ((bool)(resources.GetObject("printPreviewDialog1.AutoScroll")));
             this.printPreviewDialog1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.AutoScrollMargin")));
             this.printPreviewDialog1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.AutoScrollMinSize")));
             this.printPreviewDialog1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printPreviewDialog1.BackgroundImage")));
             this.printPreviewDialog1.ClientSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.ClientSize")));
             this.printPreviewDialog1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printPreviewDialog1.Dock")));
             this.printPreviewDialog1.Enabled = ((bool)(resources.GetObject("printPreviewDialog1.Enabled")));
             this.printPreviewDialog1.Font = ((System.Drawing.Font)(resources.GetObject("printPreviewDialog1.Font")));
             this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
             this.printPreviewDialog1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printPreviewDialog1.ImeMode")));
             this.printPreviewDialog1.Location = ((System.Drawing.Point)(resources.GetObject("printPreviewDialog1.Location1")));
             this.printPreviewDialog1.MaximumSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.MaximumSize")));
             this.printPreviewDialog1.MinimumSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog1.MinimumSize")));
             this.printPreviewDialog1.Name = "printPreviewDialog1";
             this.printPreviewDialog1.Opacity = 1;
             this.printPreviewDialog1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printPreviewDialog1.RightToLeft")));
             this.printPreviewDialog1.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("printPreviewDialog1.StartPosition")));
             this.printPreviewDialog1.Text = resources.GetString("printPreviewDialog1.Text");
             this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
             this.printPreviewDialog1.Visible = ((bool)(resources.GetObject("printPreviewDialog1.Visible")));
             // 
             // MainFrame
             // 
             this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
             this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
             this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
             this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
             this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
             this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
             this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
             this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
             this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
             this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                           this.tabDocuments});
             this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
             this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
             this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
             this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
             this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
             this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
             this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
             this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
             this.Name = "MainFrame";
             this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
             this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
             this.Text = resources.GetString("$this.Text");
             this.Visible = ((bool)(resources.GetObject("$this.Visible")));
             this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code

        private void initToolbar()
        {
            // Loads its own copy of the same 16x16 bitmap strip, separate from m_objImageList; the
            // ImageIndex values below index frames of this strip, counted from the left.
            ImageList imgListSmall = ResourceHelper.LoadBitmapStrip(this.GetType(), 
                "Legong.toolbar.bmp", 
                new Size(16, 16), 
                new Point(0, 0));
            imgListSmall.TransparentColor = Color.Magenta;

            toolbarMain = new ToolBar();

            toolbarMain.Appearance = ToolBarAppearance.Flat;
            toolbarMain.Divider = false;
            toolbarMain.ShowToolTips = true;
            toolbarMain.ImageList = imgListSmall;
			// A single handler serves every button; it picks the action by comparing e.Button with
			// the button fields.
			toolbarMain.ButtonClick += new ToolBarButtonClickEventHandler(this.OnToolbarButtonClick);

			m_btnNewFile = new ToolBarButton();
			m_btnNewFile.ToolTipText = "Create a new file";		
			m_btnNewFile.ImageIndex = 13;

			m_btnOpenFile = new ToolBarButton();
			m_btnOpenFile.ToolTipText = "Open file";		
			m_btnOpenFile.ImageIndex = 1;

            m_btnSaveFile = new ToolBarButton();
            m_btnSaveFile.ToolTipText = "Save file";		
            m_btnSaveFile.ImageIndex =2 ;

            m_btnSaveAll = new ToolBarButton();
            m_btnSaveAll.ToolTipText = "Save All";		
            m_btnSaveAll.ImageIndex = 11;

			ToolBarButton sep1 = new ToolBarButton();
			sep1.Style = ToolBarButtonStyle.Separator;

			m_btnCut = new ToolBarButton();
			m_btnCut.ToolTipText = "Cut";		
			m_btnCut.ImageIndex = 4;

			m_btnCopy = new ToolBarButton();
			m_btnCopy.ToolTipText = "Copy";		
			m_btnCopy.ImageIndex = 5;

			m_btnPaste = new ToolBarButton();
			m_btnPaste.ToolTipText = "Paste";		
			m_btnPaste.ImageIndex = 6;

			ToolBarButton sep2 = new ToolBarButton();
			sep2.Style = ToolBarButtonStyle.Separator;

			m_btnUndo = new ToolBarButton();
			m_btnUndo.ToolTipText = "Undo";		
			m_btnUndo.ImageIndex = 7;

			m_btnRedo = new ToolBarButton();
			m_btnRedo.ToolTipText = "Redo";		
			m_btnRedo.ImageIndex = 8;

            ToolBarButton sep3 = new ToolBarButton();
            sep3.Style = ToolBarButtonStyle.Separator;

            // The array order sets the on-screen order: new, open, save and save-all, then
            // clipboard, then undo/redo, each group ended by a separator.
            toolbarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[]
                {m_btnNewFile, m_btnOpenFile, m_btnSaveFile, m_btnSaveAll, sep1,
                 m_btnCut, m_btnCopy, m_btnPaste, sep2,
                 m_btnUndo, m_btnRedo, sep3});

            this.Controls.Add(toolbarMain);
        }

        private void initMenu()
        {
            // Create our menu control
            menuMain = new MenuControl();

            // Top level menu commands
            MenuCommand menuFile  = new MenuCommand("&File");
            MenuCommand menuEdit  = new MenuCommand("&Edit");
            MenuCommand menuSearch = new MenuCommand("&Search");
            MenuCommand menuSource = new MenuCommand("Sour&ce");
            MenuCommand menuJava = new MenuCommand("&Java");
            MenuCommand menuExtras = new MenuCommand("E&xtras");
            MenuCommand menuView  = new MenuCommand("&View");
            MenuCommand menuWindow  = new MenuCommand("&Window");
            MenuCommand menuHelp  = new MenuCommand("&Help");

            // AddRange fixes the display order of the menu bar. The four init calls below fill in
            // Help, File, Edit and Extras, and the order of those calls does not change where the
            // menus appear.
            menuMain.MenuCommands.AddRange(new MenuCommand[] { menuFile, menuEdit, 
                                                                 menuSearch, menuSource, menuJava, menuExtras, 
                                                                 menuView, menuWindow, menuHelp });

            initHelpMenu(menuHelp);
            initFileMenu(menuFile);
            initEditMenu(menuEdit);
            initExtrasMenu(menuExtras);

            menuMain.Dock = DockStyle.Top;

            this.Controls.Add(menuMain);

            // Attach a context menu to the tab
            PopupMenu pmCloseTabs = new PopupMenu();
            // The tab context menu reuses the same close handlers as the File menu and the tab
            // close button, so all three close paths behave alike.
            pmCloseTabs.MenuCommands.Add(new MenuCommand("Close file", new EventHandler(OnClosePressed)));
            pmCloseTabs.MenuCommands.Add(new MenuCommand("-"));
            pmCloseTabs.MenuCommands.Add(new MenuCommand("Close all files", new EventHandler(OnCloseAllPressed)));

            tabDocuments.ContextPopupMenu = pmCloseTabs;
        }

        private void initFileMenu(MenuCommand objFile)
        {
            MenuCommand menuNew = new MenuCommand("&New");
            // A MenuCommand built with the image list and an index shows that strip frame beside
            // its text. Only commands given an EventHandler perform an action when chosen.
            MenuCommand menuNewFile = new MenuCommand("&File...", m_objImageList, 13, new EventHandler(this.OnNewFile));
            menuNewFile.Shortcut = Shortcut.CtrlN;
            MenuCommand menuNewProject = new MenuCommand("&Project...", m_objImageList, 0);

            menuNew.MenuCommands.Add(menuNewFile);
            menuNew.MenuCommands.Add(menuNewProject);

            MenuCommand menuOpen = new MenuCommand("&Open");
            MenuCommand menuOpenFile = new MenuCommand("&File...", m_objImageList, 1, new EventHandler(this.OnOpenFile));
            menuOpenFile.Shortcut = Shortcut.CtrlO;
            MenuCommand menuOpenProject = new MenuCommand("&Project...");
            menuOpenProject.Shortcut = Shortcut.CtrlShiftO;

            menuOpen.MenuCommands.Add(menuOpenFile);
            menuOpen.MenuCommands.Add(menuOpenProject);

            // A MenuCommand whose text is "-" is drawn as a separator line rather than a
            // selectable item.
            MenuCommand menuBar1 = new MenuCommand("-");
            MenuCommand menuClose = new MenuCommand("&Close");
            MenuCommand menuCloseFile = new MenuCommand("&File", new EventHandler(OnClosePressed));
            MenuCommand menuCloseProject = new MenuCommand("&Project");

            menuClose.MenuCommands.Add(menuCloseFile);
            menuClose.MenuCommands.Add(menuCloseProject);

            MenuCommand menuBar2 = new MenuCommand("-");
            MenuCommand menuSave = new MenuCommand("Save", m_objImageList, 2, new EventHandler(this.OnSaveFile));
			menuSave.Shortcut = Shortcut.CtrlS;
            MenuCommand menuSaveAs = new MenuCommand("Save As...", new EventHandler(this.OnSaveFileAs));
            MenuCommand menuSaveAll = new MenuCommand("Save All", m_objImageList, 11);
            menuSaveAll.Shortcut = Shortcut.CtrlShiftS;

            MenuCommand menuBar3 = new MenuCommand("-");
            MenuCommand menuPrint = new MenuCommand("&Print...", m_objImageList, 3);
            menuPrint.Shortcut = Shortcut.CtrlP;
            MenuCommand menuPageSetup = new MenuCommand("Page Set&up...");

            MenuCommand menuBar4 = new MenuCommand("-");
            // Created empty; OpenFile adds entries to it as files are opened during this session.
            m_objRecentFileSubMenu = new MenuCommand("Recent &Files");
            m_objRecentProjectSubMenu = new MenuCommand("Recent Pro&jects");

            MenuCommand menuBar6 = new MenuCommand("-");

            MenuCommand menuExit = new MenuCommand("E&xit", new EventHandler(OnExit));

            // The File menu's item order comes only from this array, not from the order the
            // commands were created.
            objFile.MenuCommands.AddRange(new MenuCommand[] {
                                                                    menuNew, menuOpen, menuBar1, menuClose, 
                                                                    menuBar2, menuSave, menuSaveAs, menuSaveAll, menuBar3,
                                                                    menuPrint, menuPageSetup, menuBar4,
                                                                    m_objRecentFileSubMenu, m_objRecentProjectSubMenu, menuBar6,
                                                                    menuExit
                                                                });
        }

        private void initEditMenu(MenuCommand objEdit)
        {
            // Each Edit command calls the ViewManager directly, and the toolbar handler forwards
            // the matching buttons to the same methods, so menu, shortcut and toolbar all share
            // one code path.
            MenuCommand menuUndo = new MenuCommand("Undo", this.m_objImageList, 7, new EventHandler(m_objViewManager.OnUndo));
            menuUndo.Shortcut = Shortcut.CtrlZ;
            MenuCommand menuRedo = new MenuCommand("Redo", this.m_objImageList, 8, new EventHandler(m_objViewManager.OnRedo));
            menuRedo.Shortcut = Shortcut.CtrlY;

			MenuCommand menuBar1 = new MenuCommand("-");

			MenuCommand menuCut = new MenuCommand("Cut", this.m_objImageList, 4, new EventHandler(m_objViewManager.OnCut));
            menuCut.Shortcut = Shortcut.CtrlX;
            MenuCommand menuCopy = new MenuCommand("Copy", this.m_objImageList, 5, new EventHandler(m_objViewManager.OnCopy));
            menuCopy.Shortcut = Shortcut.CtrlC;
            MenuCommand menuPaste = new MenuCommand("Paste", this.m_objImageList, 6, new EventHandler(m_objViewManager.OnPaste));
            menuPaste.Shortcut = Shortcut.CtrlV;
            MenuCommand menuDelete = new MenuCommand("Delete", new EventHandler(m_objViewManager.OnDelete));
            menuDelete.Shortcut = Shortcut.Del;

			MenuCommand menuBar2 = new MenuCommand("-");

			MenuCommand menuSelectAll = new MenuCommand("Select All", new EventHandler(m_objViewManager.OnSelectAll));
            menuSelectAll.Shortcut = Shortcut.CtrlA;

            objEdit.MenuCommands.AddRange(new MenuCommand[] 
                {menuUndo, menuRedo, menuBar1, menuCut, menuCopy, menuPaste, menuDelete, menuBar2, menuSelectAll});
        }

        private void initHelpMenu(MenuCommand objHelp)
        {
            MenuCommand menuHelpContents = new MenuCommand("Contents...");
            MenuCommand menuDiscussion = new MenuCommand("Discussion forum (online)...", new EventHandler(this.OnDiscussionForum));

			MenuCommand menuSep1 = new MenuCommand("-");

			MenuCommand menuHelpJDK = new MenuCommand("JDK Help...");

            MenuCommand menuSeparator11 = new MenuCommand("-");
            MenuCommand menuCheckforUpdates = new MenuCommand("Check for new version...");
            MenuCommand menuAboutLegong = new MenuCommand("About Legong", this.m_objImageList, 10, new EventHandler(this.DoAbout));

            objHelp.MenuCommands.AddRange(new MenuCommand[] 
                                                     {menuHelpContents, menuDiscussion, menuSep1, menuHelpJDK,
                                                      menuSeparator11, menuCheckforUpdates,menuAboutLegong});
        }

        private void initExtrasMenu(MenuCommand objExtras)
        {
			MenuCommand menuDosBox = new MenuCommand("DOS Console", this.m_objImageList, 12, new EventHandler(this.DoDosBox));

            MenuCommand menuSeparator6 = new MenuCommand("-");

            MenuCommand menuTools=new MenuCommand("Tools");
				
			MenuCommand menuSeparator7 = new MenuCommand("-");
		
			MenuCommand menuOptions = new MenuCommand("Options...");
		
			MenuCommand menuSeparator8 = new MenuCommand("-");
		
			MenuCommand menuEditTools = new MenuCommand("Edit Tool entries...");

			// The Tools submenu starts with a separator followed by the entry for editing tools.
			menuTools.MenuCommands.Add(menuSeparator8);
			menuTools.MenuCommands.Add(menuEditTools);

			objExtras.MenuCommands.AddRange(new MenuCommand[] 
				{menuDosBox, menuSeparator6,
					menuTools, menuSeparator7,
					menuOptions});
        }

        private void DoAbout(object sender, EventArgs e)
        {
			// Show opens the dialog modeless, so this handler returns at once and the main window
			// stays usable.
			DlgAbout dlg = new DlgAbout();
			dlg.Show();
        }

        private void DoDosBox(object sender, EventArgs e)
		{
			
			//Locate current file path
			LegongView current=(LegongView)this.tabDocuments.SelectedTab;
			String currentFilePath="";
			if (current!=null) currentFilePath=current.GetFullPath();
			
			
			ExternalTool objTool=new ExternalTool();
			// Picks cmd.exe on NT-family Windows and command.com on any other platform value;
			// ExternalToolStarter then launches it with the current file's path.
			if(Environment.OSVersion.Platform ==PlatformID.Win32NT) // windows XP 2000 etc
			   objTool.strPath="cmd.exe";
			else
				objTool.strPath="command.com";
			ExternalToolStarter objToolStarter=new ExternalToolStarter();
			
			objToolStarter.RunTool(objTool, currentFilePath);
		}

		private void OnExit(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnSaveFile(object sender, EventArgs e)
        {		
                SaveFile();
        }

        private void OnNewFile(object sender, EventArgs e)
        {		
                NewFile();
        }

		private void OnSaveFileAs(object sender, EventArgs e)
		{		
			SaveFileAs();
		}

		private void OnDiscussionForum(object sender, EventArgs e)
        {		
			Process.Start("http://sourceforge.net/forum/?group_id=71691");
        }

		private void OnOpenFile(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void OnRecentFileOpen(object sender, EventArgs e)
        {
            // The command's text is the full path, because OpenFile builds each recent entry with
            // the file name as its text; selecting one reopens that path without reordering the
            // list.
            MenuCommand m = (MenuCommand)sender;
            m_objViewManager.NewView(m.Text);
        }

        private void OnClosePressed(object sender, EventArgs e)
        {
            // Any exception from the removal, including a failed cast of the selected tab, is
            // discarded, so a close request with no document open does nothing visible.
            try
            {
                m_objViewManager.RemoveView((LegongView)this.tabDocuments.SelectedTab);
            }
            catch (Exception) {}
        }

        private void OnCloseAllPressed(object sender, EventArgs e)
        {
            m_objViewManager.RemoveAllViews();
        }

        private void OnToolbarButtonClick(object sender, ToolBarButtonClickEventArgs e)
	    {			
        // Buttons are matched by reference. A click that matches none of these branches, such as
        // the Save All button or a separator, does nothing.
        if (m_btnOpenFile == e.Button)
		    {
                OpenFile();
            }
    	    else if (m_btnSaveFile == e.Button)
    	    {
                SaveFile();
            }
			else if (m_btnNewFile == e.Button)
			{
                NewFile();
			}
			else if (m_btnCut == e.Button)
			{
				// Forwards the toolbar as sender and the button-click arguments as EventArgs, the
				// same signature the Edit menu uses.
				m_objViewManager.OnCut(sender, e);
			}
			else if (m_btnCopy == e.Button)
			{
				m_objViewManager.OnCopy(sender, e);
			}
			else if (m_btnPaste == e.Button)
			{
				m_objViewManager.OnPaste(sender, e);
			}
			else if (m_btnUndo == e.Button)
			{
				m_objViewManager.OnUndo(sender, e);
			}
			else if (m_btnRedo == e.Button)
			{
				m_objViewManager.OnRedo(sender, e);
			}
		}

        private void OpenFile()
        {		
            // FilterIndex counts from 1 in file dialogs, so 2 picks the second pattern in the
            // resource-loaded filter string.
            dlgOpenFile.FilterIndex = 2; //Java-Files
            DialogResult r = dlgOpenFile.ShowDialog();
            // Cancelling the dialog opens nothing; FileNames still holds the last selection then.
            if (r != DialogResult.OK) return;

            try
            {
                // If opening one file throws, its error is shown and the remaining files are
                // skipped.
                foreach (string strFileName in dlgOpenFile.FileNames)
                {
                        // The recent entry is added only after NewView returns, so a file that
                        // fails to open is never listed.
                        m_objViewManager.NewView(strFileName);

                    // Caps the list at four entries. With A,B,C,D listed, opening E removes D at
                    // index 3, then inserts E at index 0, giving E,A,B,C.
                    if (m_objRecentFileSubMenu.MenuCommands.Count == 4)
                    {
                        // Too many elements, remove the last one
                        m_objRecentFileSubMenu.MenuCommands.RemoveAt(3);
                    }
                    MenuCommand menuNewRecent = new MenuCommand(strFileName, new EventHandler(this.OnRecentFileOpen));
                    m_objRecentFileSubMenu.MenuCommands.Insert(0, menuNewRecent);
                }
            }
            catch (Exception ex)
            {
                // Uses the dialog's title as the caption of the error box.
                MessageBox.Show(ex.Message, dlgOpenFile.Title);
            }
        }

        private void SaveFile()
        {      
				// A null SelectedTab stays null through the cast, which the following check relies
				// on.
				LegongView thisView=(LegongView)this.tabDocuments.SelectedTab;
				// Does nothing if no document is open, because SelectedTab is then null.
				if (thisView == null) return;
				thisView.SaveToFile();
        }

        private void SaveFileAs()
        {      
			LegongView thisView=(LegongView)this.tabDocuments.SelectedTab;
			if (thisView == null) return;
			// The current path supplies the dialog's starting folder and name. For example,
			// C:\src\A.java gives folder C:\src and name A.java.
			String strPath=thisView.GetFullPath();
			System.IO.FileInfo objFile=new System.IO.FileInfo(strPath);
			  
			// Index 0 is assigned here, while the open dialog uses 2 for its second filter.
			dlgSaveFile.FilterIndex = 0; //All-Files
			dlgSaveFile.InitialDirectory =objFile.Directory.FullName;
			dlgSaveFile.FileName = objFile.Name;
			DialogResult r = dlgSaveFile.ShowDialog();
			if (r != DialogResult.OK) return;
			// The view saves to the chosen path; a cancelled dialog returns before this, leaving
			// the file untouched.
			thisView.SaveToFile(dlgSaveFile.FileName);
		}

        private void NewFile()
        {		
            NewFileForm nff = new NewFileForm();
            // A document opens only when the dialog closes with OK, at the full path the form
            // collected.
            if (nff.ShowDialog() == DialogResult.OK)
                m_objViewManager.NewView(nff.strFullPath);
		}
        

		private void LoadState(object sender, Microsoft.Win32.RegistryKey key)
		{
			// This is called by WindowStateHandler to get your application to
			// load any custom window state, if need be.
		}

		private void SaveState(object sender, Microsoft.Win32.RegistryKey key)
		{
			// This is called by WindowStateHandler to get your application to
			// save any custom window state, if need be.
		}

        protected override void OnLoad(EventArgs e)
        {
            // Make sure form is not hidden behind another
            Activate();
            // Activation happens before base.OnLoad raises the Load event, so Load subscribers run
            // with the window already brought to the front.
            BringToFront();

            base.OnLoad(e);
        }
    }
}
