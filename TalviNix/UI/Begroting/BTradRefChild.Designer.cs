using System;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting
{
	public partial class BTradRefChild: BGridChild, IBTradRefChild, TalviNix.BL.Brink.IUserInterface, TalviNix.UI.Brink.IMetingenContainer, TalviNix.BL.MetenInBim.IBimKoppelingProvider, TalviNix.UI.Programma.ITradModule, TalviNix.UI.Brink.IDockableForm, TalviNix.BL.IOpdrachtGewijzigdHandler, TalviNix.BL.IBegrotingBerekendHandler
	{
	#region Windows Designer-generated code

    /// <summary>
    /// Designer-generated layout; pane keys and Guids must stay unique because the dock manager
    /// matches saved layouts by them.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTradRefChild));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("30f75c4c-84f0-468b-ad1c-269d716b94b2"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("1a246bd4-b5e7-41ff-adff-0ad0007b8c25"), new System.Guid("30f75c4c-84f0-468b-ad1c-269d716b94b2"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("e0c181aa-aa97-4fd9-addf-0c546d065e2c"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("8899cdc1-be18-4d68-9749-460413244b45"), new System.Guid("e0c181aa-aa97-4fd9-addf-0c546d065e2c"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("7c335abf-c3c0-40f5-ac05-3acff2fd7565"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("2d4feb4a-8255-4e2a-91d2-90a32d7e7176"), new System.Guid("7c335abf-c3c0-40f5-ac05-3acff2fd7565"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("9b0153b3-766e-4f09-8cd4-c239b932174b"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("b5cfd801-27d4-43dc-b898-bc4ce975bdbd"), new System.Guid("9b0153b3-766e-4f09-8cd4-c239b932174b"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("eebaee18-49a1-40c5-afd8-584c4353a64b"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane5 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("b585f3e3-b3b3-420d-b581-ef26f99de45e"), new System.Guid("eebaee18-49a1-40c5-afd8-584c4353a64b"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane6 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("659a83f9-eb79-43f3-ae55-abda34d75913"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane6 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ba0be566-24a7-4485-b3c8-434ff9da3480"), new System.Guid("659a83f9-eb79-43f3-ae55-abda34d75913"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane7 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("b93e096c-e6bb-4354-aad7-98736b3272cb"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane7 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("782690d4-3ca9-41bd-9de6-4e35d325e812"), new System.Guid("b93e096c-e6bb-4354-aad7-98736b3272cb"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane8 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("6089c351-e397-40f8-ad16-e809760270d5"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane8 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("05b1e935-383a-4f3a-8ffc-e6075c9e4e18"), new System.Guid("6089c351-e397-40f8-ad16-e809760270d5"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane9 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("f6580b4b-e512-4e4f-b98a-6abc31c06b97"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane9 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("af56cdb6-446e-4d8c-b114-9df26de9cff0"), new System.Guid("f6580b4b-e512-4e4f-b98a-6abc31c06b97"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane10 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("7dc8892c-ecf5-4d51-9ba5-10ce4b08afd8"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane10 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0eebaf32-9ebc-4af9-99c8-851921e4b5a9"), new System.Guid("7dc8892c-ecf5-4d51-9ba5-10ce4b08afd8"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane11 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("e370bf88-2ec1-4b1b-9dc9-3418bceb8b61"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane11 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("dc549e49-857d-4122-8577-6518cf59c2e5"), new System.Guid("e370bf88-2ec1-4b1b-9dc9-3418bceb8b61"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane12 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("d826450e-3485-47a5-b144-fda879a62eaf"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane12 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("a1309de7-c9bc-45c8-8c21-be4e770f7d62"), new System.Guid("d826450e-3485-47a5-b144-fda879a62eaf"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane13 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("45e9fde3-b233-4ef1-b170-05647b4d0f62"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane13 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9eff9d41-fa7b-47c2-8ca1-e084c913b887"), new System.Guid("45e9fde3-b233-4ef1-b170-05647b4d0f62"), -1, new System.Guid("00000000-0000-0000-0000-000000000000"), -1);
            this.Middelenboek = new TalviNix.UI.Begroting.Middelen.BBegrotingMiddelenDlg();
            this.Prijzenboek = new TalviNix.UI.Begroting.Dialogs.BPrijzenDlg();
            this.Elementenboek = new TalviNix.UI.Begroting.Dialogs.BPrijzenDlg();
            this._webViewerKoppeling = new TalviNix.UI.Brink.BucWebViewerNav();
            this.Zoeken = new TalviNix.UI.Brink.BucZoek();
            this.Langtekst = new TalviNix.UI.Begroting.Dialogs.TradBegrLangtekstDlg();
            this.Meetstaat = new System.Windows.Forms.Panel();
            this.Logboek = new TalviNix.UI.Brink.BucLogboek();
            this.RegelTotalen = new System.Windows.Forms.Panel();
            this.RegelVenster = new System.Windows.Forms.Panel();
            this.KDBOnline = new System.Windows.Forms.Panel();
            this.WebBrowser2ba = new TalviNix.UI.Begroting.Controls.BTuc2baBrowser();
            this.UnetoVNITijdnormenboek = new TalviNix.UI.Begroting.Dialogs.BPrijzenDlg();
            this.il_AfdModus = new System.Windows.Forms.ImageList(this.components);
            this.il_ActModus = new System.Windows.Forms.ImageList(this.components);
            this.il_StatusBar = new System.Windows.Forms.ImageList(this.components);
            this.il_Meten = new System.Windows.Forms.ImageList(this.components);
            this.TradDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._BGridChildUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BGridChildUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BGridChildUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BGridChildUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BGridChildAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow13 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow11 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow9 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea12 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow10 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow7 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea8 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow8 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea10 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea11 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea13 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea14 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea15 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow15 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.TradDockManager)).BeginInit();
            this.dockableWindow13.SuspendLayout();
            this.dockableWindow11.SuspendLayout();
            this.dockableWindow6.SuspendLayout();
            this.dockableWindow9.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.windowDockingArea12.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.windowDockingArea4.SuspendLayout();
            this.dockableWindow10.SuspendLayout();
            this.windowDockingArea6.SuspendLayout();
            this.windowDockingArea2.SuspendLayout();
            this.windowDockingArea3.SuspendLayout();
            this.dockableWindow7.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea8.SuspendLayout();
            this.dockableWindow5.SuspendLayout();
            this.dockableWindow8.SuspendLayout();
            this.windowDockingArea10.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.windowDockingArea11.SuspendLayout();
            this.windowDockingArea13.SuspendLayout();
            this.windowDockingArea14.SuspendLayout();
            this.windowDockingArea15.SuspendLayout();
            this.dockableWindow15.SuspendLayout();
            this.windowDockingArea5.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ImageList16x16
            // 
            this.m_ImageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList16x16.ImageStream")));
            this.m_ImageList16x16.Images.SetKeyName(0, "Klassiek.png");
            this.m_ImageList16x16.Images.SetKeyName(1, "Verkenner.png");
            this.m_ImageList16x16.Images.SetKeyName(2, "Middelen.png");
            this.m_ImageList16x16.Images.SetKeyName(3, "Algemene gegevens.png");
            this.m_ImageList16x16.Images.SetKeyName(4, "Meetstaten.png");
            this.m_ImageList16x16.Images.SetKeyName(5, "Uurlonen.png");
            this.m_ImageList16x16.Images.SetKeyName(6, "Valuta.png");
            this.m_ImageList16x16.Images.SetKeyName(7, "Begrotingblad.png");
            this.m_ImageList16x16.Images.SetKeyName(8, "Logboek.png");
            this.m_ImageList16x16.Images.SetKeyName(9, "Modellen.png");
            this.m_ImageList16x16.Images.SetKeyName(10, "Begroting.png");
            this.m_ImageList16x16.Images.SetKeyName(11, "Meetstaat.png");
            // 
            // m_ImageList32x32
            // 
            this.m_ImageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList32x32.ImageStream")));
            this.m_ImageList32x32.Images.SetKeyName(0, "Klassiek.png");
            this.m_ImageList32x32.Images.SetKeyName(1, "Verkenner.png");
            this.m_ImageList32x32.Images.SetKeyName(2, "Middelen.png");
            this.m_ImageList32x32.Images.SetKeyName(3, "Algemene gegevens.png");
            this.m_ImageList32x32.Images.SetKeyName(4, "Meetstaten.png");
            this.m_ImageList32x32.Images.SetKeyName(5, "Uurlonen.png");
            this.m_ImageList32x32.Images.SetKeyName(6, "Valuta.png");
            this.m_ImageList32x32.Images.SetKeyName(7, "Begrotingblad.png");
            this.m_ImageList32x32.Images.SetKeyName(8, "Logboek.png");
            this.m_ImageList32x32.Images.SetKeyName(9, "Modellen.png");
            // 
            // Middelenboek
            // 
            this.Middelenboek._RegSubKey = "";
            this.Middelenboek.AutoSize = true;
            this.Middelenboek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Middelenboek.Location = new System.Drawing.Point(0, 16);
            this.Middelenboek.Margin = new System.Windows.Forms.Padding(4);
            this.Middelenboek.MinimumSize = new System.Drawing.Size(474, 279);
            this.Middelenboek.Name = PANE_MIDDELENBOEK;
            this.Middelenboek.Owner = null;
            this.Middelenboek.Size = new System.Drawing.Size(474, 279);
            this.Middelenboek.TabIndex = 6;
            // 
            // Prijzenboek
            // 
            this.Prijzenboek._RegSubKey = "";
            this.Prijzenboek.AutoSize = true;
            this.Prijzenboek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Prijzenboek.Location = new System.Drawing.Point(0, 16);
            this.Prijzenboek.Margin = new System.Windows.Forms.Padding(4);
            this.Prijzenboek.MinimumSize = new System.Drawing.Size(582, 455);
            this.Prijzenboek.Name = PANE_PRIJZENBOEK;
            this.Prijzenboek.Size = new System.Drawing.Size(582, 455);
            this.Prijzenboek.TabIndex = 6;
            // 
            // Elementenboek
            // 
            this.Elementenboek._RegSubKey = "";
            this.Elementenboek.AutoSize = true;
            this.Elementenboek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Elementenboek.Location = new System.Drawing.Point(0, 16);
            this.Elementenboek.Margin = new System.Windows.Forms.Padding(4);
            this.Elementenboek.MinimumSize = new System.Drawing.Size(582, 455);
            this.Elementenboek.Name = PANE_ELEMENTENBOEK;
            this.Elementenboek.Size = new System.Drawing.Size(582, 455);
            this.Elementenboek.TabIndex = 6;
            // 
            // _webViewerKoppeling
            // 
            this._webViewerKoppeling._DockTitel = System.Windows.Forms.DockStyle.None;
            this._webViewerKoppeling._Label = null;
            this._webViewerKoppeling._ShowTitel = false;
            this._webViewerKoppeling._Titel = "Onderwerp";
            this._webViewerKoppeling._ToonProductNaam = false;
            this._webViewerKoppeling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._webViewerKoppeling.KoppelenToelaten = true;
            this._webViewerKoppeling.Location = new System.Drawing.Point(0, 16);
            this._webViewerKoppeling.Margin = new System.Windows.Forms.Padding(5);
            this._webViewerKoppeling.MinimumSize = new System.Drawing.Size(200, 200);
            this._webViewerKoppeling.Name = "_webViewerKoppeling";
            this._webViewerKoppeling.Size = new System.Drawing.Size(1014, 525);
            this._webViewerKoppeling.TabIndex = 6;
            this._webViewerKoppeling.Url = "";
            this._webViewerKoppeling.HyperlinkChanged += new System.EventHandler<TalviNix.UI.Brink.BucWebViewerNav.NavigationEventArgs>(this.WebViewerNav_HyperlinkGewijzigd);
            // 
            // Zoeken
            // 
            this.Zoeken.CausesValidation = false;
            this.Zoeken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Zoeken.Location = new System.Drawing.Point(0, 16);
            this.Zoeken.Name = PANE_ZOEKEN;
            this.Zoeken.Size = new System.Drawing.Size(475, 552);
            this.Zoeken.TabIndex = 6;
            // 
            // Langtekst
            // 
            this.Langtekst._AlleenLezen = false;
            this.Langtekst._Grid = null;
            this.Langtekst._GridRij = 0;
            this.Langtekst._LngTekst = null;
            this.Langtekst._RegSubKey = "LangTekstDlg";
            this.Langtekst._Tabel = null;
            this.Langtekst.AutoSize = true;
            this.Langtekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Langtekst.Location = new System.Drawing.Point(0, 16);
            this.Langtekst.Margin = new System.Windows.Forms.Padding(4);
            this.Langtekst.Name = PANE_LANGTEKST;
            this.Langtekst.Size = new System.Drawing.Size(465, 257);
            this.Langtekst.TabIndex = 6;
            // 
            // Meetstaat
            // 
            this.Meetstaat.Location = new System.Drawing.Point(0, 16);
            this.Meetstaat.Name = PANE_MEETSTAAT;
            this.Meetstaat.Size = new System.Drawing.Size(702, 365);
            this.Meetstaat.TabIndex = 6;
            // 
            // Logboek
            // 
            this.Logboek._DockTitel = System.Windows.Forms.DockStyle.None;
            this.Logboek._DragOwner = false;
            this.Logboek._Label = null;
            this.Logboek._ShowTitel = false;
            this.Logboek._Titel = "Onderwerp";
            this.Logboek._ToonProductNaam = false;
            this.Logboek.AllowDrop = true;
            this.Logboek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Logboek.Location = new System.Drawing.Point(0, 16);
            this.Logboek.Margin = new System.Windows.Forms.Padding(4);
            this.Logboek.Name = PANE_LOGBOEK;
            this.Logboek.Size = new System.Drawing.Size(794, 289);
            this.Logboek.TabIndex = 6;
            // 
            // RegelTotalen
            // 
            this.RegelTotalen.Location = new System.Drawing.Point(0, 16);
            this.RegelTotalen.Name = "RegelTotalen";
            this.RegelTotalen.Size = new System.Drawing.Size(714, 378);
            this.RegelTotalen.TabIndex = 6;
            // 
            // RegelVenster
            // 
            this.RegelVenster.Location = new System.Drawing.Point(0, 16);
            this.RegelVenster.Name = "RegelVenster";
            this.RegelVenster.Size = new System.Drawing.Size(718, 374);
            this.RegelVenster.TabIndex = 6;
            // 
            // KDBOnline
            // 
            this.KDBOnline.Location = new System.Drawing.Point(0, 16);
            this.KDBOnline.Name = "KDBOnline";
            this.KDBOnline.Size = new System.Drawing.Size(1217, 644);
            this.KDBOnline.TabIndex = 6;
            // 
            // WebBrowser2ba
            // 
            this.WebBrowser2ba.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.WebBrowser2ba.Location = new System.Drawing.Point(0, 16);
            this.WebBrowser2ba.Margin = new System.Windows.Forms.Padding(4);
            this.WebBrowser2ba.MinimumSize = new System.Drawing.Size(594, 390);
            this.WebBrowser2ba.Name = "WebBrowser2ba";
            this.WebBrowser2ba.Size = new System.Drawing.Size(663, 427);
            this.WebBrowser2ba.TabIndex = 7;
            this.WebBrowser2ba.TabStop = false;
            // 
            // UnetoVNITijdnormenboek
            // 
            this.UnetoVNITijdnormenboek._RegSubKey = "";
            this.UnetoVNITijdnormenboek.AutoSize = true;
            this.UnetoVNITijdnormenboek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.UnetoVNITijdnormenboek.Location = new System.Drawing.Point(0, 18);
            this.UnetoVNITijdnormenboek.Margin = new System.Windows.Forms.Padding(4);
            this.UnetoVNITijdnormenboek.MinimumSize = new System.Drawing.Size(582, 455);
            this.UnetoVNITijdnormenboek.Name = PANE_UNETO_VNI_TIJDNORMENBOEK;
            this.UnetoVNITijdnormenboek.Size = new System.Drawing.Size(582, 455);
            this.UnetoVNITijdnormenboek.TabIndex = 6;
            // 
            // il_AfdModus
            // 
            this.il_AfdModus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.il_AfdModus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_AfdModus.ImageStream")));
            this.il_AfdModus.TransparentColor = System.Drawing.Color.Transparent;
            this.il_AfdModus.Images.SetKeyName(0, "grdBlanco.png");
            this.il_AfdModus.Images.SetKeyName(1, "GRID vet.png");
            this.il_AfdModus.Images.SetKeyName(2, "GRID nietafdrukken.png");
            this.il_AfdModus.Images.SetKeyName(3, "GRID nietafdrukken onderbouwing.png");
            this.il_AfdModus.Images.SetKeyName(4, "GRID Afdrukken.png");
            this.il_AfdModus.Images.SetKeyName(5, "GRID prijs.png");
            this.il_AfdModus.Images.SetKeyName(6, "GRID hoeveelheid.png");
            // 
            // il_ActModus
            // 
            this.il_ActModus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_ActModus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_ActModus.ImageStream")));
            this.il_ActModus.TransparentColor = System.Drawing.Color.Transparent;
            this.il_ActModus.Images.SetKeyName(0, "grdBlanco");
            this.il_ActModus.Images.SetKeyName(1, "GRID regelinactief.png");
            this.il_ActModus.Images.SetKeyName(2, "GRID Actief.png");
            this.il_ActModus.Images.SetKeyName(3, "GRID vaste eenheidsprijs.png");
            this.il_ActModus.Images.SetKeyName(4, "GRID nietafdrukken onderbouwing.png");
            // 
            // il_StatusBar
            // 
            this.il_StatusBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_StatusBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_StatusBar.ImageStream")));
            this.il_StatusBar.TransparentColor = System.Drawing.Color.Transparent;
            this.il_StatusBar.Images.SetKeyName(0, "statusbalk gewijzigd.png");
            this.il_StatusBar.Images.SetKeyName(1, "statusbalk langtekst.png");
            this.il_StatusBar.Images.SetKeyName(2, "statusbalk koppeling.png");
            this.il_StatusBar.Images.SetKeyName(3, "statusbalk meetstaat.png");
            this.il_StatusBar.Images.SetKeyName(4, "statusbalk opslag.png");
            this.il_StatusBar.Images.SetKeyName(5, "statusbalk uurloon.png");
            // 
            // il_Meten
            // 
            this.il_Meten.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_Meten.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Meten.ImageStream")));
            this.il_Meten.TransparentColor = System.Drawing.Color.Transparent;
            this.il_Meten.Images.SetKeyName(0, "grdBlanco.png");
            this.il_Meten.Images.SetKeyName(1, "GRID meetstaat.png");
            this.il_Meten.Images.SetKeyName(2, "GRID verbroken meetstaat.png");
            this.il_Meten.Images.SetKeyName(3, "digit.ico");
            this.il_Meten.Images.SetKeyName(4, "Quinnet.png");
            this.il_Meten.Images.SetKeyName(5, "Meten in BIM 16x16.png");
            this.il_Meten.Images.SetKeyName(6, "Meten in BIM ongeldig.png");
            this.il_Meten.Images.SetKeyName(7, "Ixtavo Meten 2D 16x16.png");
            this.il_Meten.Images.SetKeyName(8, "Ixtavo Meten 2D verbroken 16x16.png");
            this.il_Meten.Images.SetKeyName(9, "Ixtavo Meten 3D 16x16.png");
            this.il_Meten.Images.SetKeyName(10, "Ixtavo Meten 3D verbroken 16x16.png");
            // 
            // TradDockManager
            // 
            this.TradDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.UltraFastAnimation;
            this.TradDockManager.AutoHideDelay = 100;
            this.TradDockManager.CompressUnpinnedTabs = false;
            dockAreaPane1.DockedBefore = new System.Guid("e0c181aa-aa97-4fd9-addf-0c546d065e2c");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(760, 141);
            dockableControlPane1.Closed = true;
            dockableControlPane1.Control = this.Middelenboek;
            dockableControlPane1.Key = PANE_MIDDELENBOEK;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(13, 13, 586, 391);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = PANE_MIDDELENBOEK;
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(474, 443);
            dockAreaPane2.DockedBefore = new System.Guid("7c335abf-c3c0-40f5-ac05-3acff2fd7565");
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(780, 160);
            dockableControlPane2.Closed = true;
            dockableControlPane2.Control = this.Prijzenboek;
            dockableControlPane2.Key = PANE_PRIJZENBOEK;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(186, 151, 474, 279);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = PANE_PRIJZENBOEK;
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(100, 100);
            dockAreaPane3.DockedBefore = new System.Guid("9b0153b3-766e-4f09-8cd4-c239b932174b");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(800, 180);
            dockableControlPane3.Closed = true;
            dockableControlPane3.Control = this.Elementenboek;
            dockableControlPane3.Key = PANE_ELEMENTENBOEK;
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(13, 13, 474, 279);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = PANE_ELEMENTENBOEK;
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane3.Size = new System.Drawing.Size(474, 279);
            dockAreaPane4.DockedBefore = new System.Guid("eebaee18-49a1-40c5-afd8-584c4353a64b");
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(103, 215);
            dockableControlPane4.Closed = true;
            dockableControlPane4.Control = this._webViewerKoppeling;
            dockableControlPane4.Key = PANE_WEBBROWSER_KOPPELING;
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(13, 5, 892, 348);
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockableControlPane4.Text = PANE_WEBBROWSER_KOPPELING;
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane4.Size = new System.Drawing.Size(1014, 541);
            dockAreaPane5.DockedBefore = new System.Guid("659a83f9-eb79-43f3-ae55-abda34d75913");
            dockAreaPane5.FloatingLocation = new System.Drawing.Point(808, 201);
            dockableControlPane5.Closed = true;
            dockableControlPane5.Control = this.Zoeken;
            dockableControlPane5.Key = PANE_ZOEKEN;
            dockableControlPane5.OriginalControlBounds = new System.Drawing.Rectangle(13, 13, 200, 552);
            dockableControlPane5.Size = new System.Drawing.Size(100, 100);
            dockableControlPane5.Text = PANE_ZOEKEN;
            dockAreaPane5.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane5});
            dockAreaPane5.Size = new System.Drawing.Size(475, 294);
            dockAreaPane6.DockedBefore = new System.Guid("b93e096c-e6bb-4354-aad7-98736b3272cb");
            dockAreaPane6.FloatingLocation = new System.Drawing.Point(807, 203);
            dockableControlPane6.Closed = true;
            dockableControlPane6.Control = this.Langtekst;
            dockableControlPane6.Key = PANE_LANGTEKST;
            dockableControlPane6.OriginalControlBounds = new System.Drawing.Rectangle(13, 9, 464, 214);
            dockableControlPane6.Size = new System.Drawing.Size(100, 100);
            dockableControlPane6.Text = PANE_LANGTEKST;
            dockAreaPane6.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane6});
            dockAreaPane6.Size = new System.Drawing.Size(465, 273);
            dockAreaPane7.DockedBefore = new System.Guid("6089c351-e397-40f8-ad16-e809760270d5");
            dockAreaPane7.FloatingLocation = new System.Drawing.Point(815, 225);
            dockableControlPane7.Closed = true;
            dockableControlPane7.Control = this.Meetstaat;
            dockableControlPane7.Key = PANE_MEETSTAAT;
            dockableControlPane7.OriginalControlBounds = new System.Drawing.Rectangle(13, 13, 200, 100);
            dockableControlPane7.Size = new System.Drawing.Size(100, 100);
            dockableControlPane7.Text = PANE_MEETSTAAT;
            dockAreaPane7.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane7});
            dockAreaPane7.Size = new System.Drawing.Size(702, 381);
            dockAreaPane8.DockedBefore = new System.Guid("f6580b4b-e512-4e4f-b98a-6abc31c06b97");
            dockAreaPane8.FloatingLocation = new System.Drawing.Point(823, 253);
            dockableControlPane8.Closed = true;
            dockableControlPane8.Control = this.Logboek;
            dockableControlPane8.Key = PANE_LOGBOEK;
            dockableControlPane8.OriginalControlBounds = new System.Drawing.Rectangle(159, 98, 568, 336);
            dockableControlPane8.Size = new System.Drawing.Size(100, 100);
            dockableControlPane8.Text = PANE_LOGBOEK;
            dockAreaPane8.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane8});
            dockAreaPane8.Size = new System.Drawing.Size(794, 305);
            dockAreaPane9.DockedBefore = new System.Guid("7dc8892c-ecf5-4d51-9ba5-10ce4b08afd8");
            dockAreaPane9.FloatingLocation = new System.Drawing.Point(827, 248);
            dockableControlPane9.Closed = true;
            dockableControlPane9.Control = this.RegelTotalen;
            dockableControlPane9.Key = PANE_REGELTOTALEN;
            dockableControlPane9.OriginalControlBounds = new System.Drawing.Rectangle(13, 13, 200, 100);
            dockableControlPane9.Size = new System.Drawing.Size(100, 100);
            dockableControlPane9.Text = PANE_REGELTOTALEN;
            dockAreaPane9.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane9});
            dockAreaPane9.Size = new System.Drawing.Size(714, 394);
            dockAreaPane10.DockedBefore = new System.Guid("e370bf88-2ec1-4b1b-9dc9-3418bceb8b61");
            dockAreaPane10.FloatingLocation = new System.Drawing.Point(1964, 379);
            dockableControlPane10.Closed = true;
            dockableControlPane10.Control = this.RegelVenster;
            dockableControlPane10.Key = PANE_REGELVENSTER;
            dockableControlPane10.OriginalControlBounds = new System.Drawing.Rectangle(13, 10, 200, 100);
            dockableControlPane10.Size = new System.Drawing.Size(100, 100);
            dockableControlPane10.Text = PANE_REGELVENSTER;
            dockAreaPane10.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane10});
            dockAreaPane10.Size = new System.Drawing.Size(718, 390);
            dockAreaPane11.DockedBefore = new System.Guid("d826450e-3485-47a5-b144-fda879a62eaf");
            dockAreaPane11.FloatingLocation = new System.Drawing.Point(261, 134);
            dockableControlPane11.Closed = true;
            dockableControlPane11.Control = this.KDBOnline;
            dockableControlPane11.Key = PANE_KDBONLINE;
            dockableControlPane11.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            dockableControlPane11.Size = new System.Drawing.Size(100, 100);
            dockableControlPane11.Text = PANE_KDBONLINE;
            dockAreaPane11.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane11});
            dockAreaPane11.Size = new System.Drawing.Size(1217, 660);
            dockAreaPane12.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
            dockAreaPane12.DockedBefore = new System.Guid("45e9fde3-b233-4ef1-b170-05647b4d0f62");
            dockAreaPane12.FloatingLocation = new System.Drawing.Point(769, 280);
            dockableControlPane12.Closed = true;
            dockableControlPane12.Control = this.WebBrowser2ba;
            dockableControlPane12.Key = PANE_WEBBROWSER_2BA;
            dockableControlPane12.OriginalControlBounds = new System.Drawing.Rectangle(470, 217, 594, 390);
            appearance1.Image = TalviNix.UI.Properties.Resources._2ba_16x16;
            dockableControlPane12.Settings.Appearance = appearance1;
            dockableControlPane12.Size = new System.Drawing.Size(100, 100);
            dockableControlPane12.Text = "Selecteer artikelen of tijdnormen bij 2ba";
            dockAreaPane12.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane12});
            dockAreaPane12.Size = new System.Drawing.Size(663, 443);
            dockAreaPane13.FloatingLocation = new System.Drawing.Point(820, 200);
            dockableControlPane13.Closed = true;
            dockableControlPane13.Control = this.UnetoVNITijdnormenboek;
            dockableControlPane13.Key = PANE_UNETO_VNI_TIJDNORMENBOEK;
            dockableControlPane13.OriginalControlBounds = new System.Drawing.Rectangle(30, 24, 474, 343);
            dockableControlPane13.Size = new System.Drawing.Size(100, 100);
            dockableControlPane13.Text = PANE_UNETO_VNI_TIJDNORMENBOEK;
            dockAreaPane13.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane13});
            dockAreaPane13.Size = new System.Drawing.Size(663, 443);
            this.TradDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4,
            dockAreaPane5,
            dockAreaPane6,
            dockAreaPane7,
            dockAreaPane8,
            dockAreaPane9,
            dockAreaPane10,
            dockAreaPane11,
            dockAreaPane12,
            dockAreaPane13});
            this.TradDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.TradDockManager.HostControl = this;
            this.TradDockManager.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.TradDockManager.PaneActivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.TradDockManager_PaneActivate);
            this.TradDockManager.PaneDeactivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.TradDockManager_PaneDeactivate);
            this.TradDockManager.PaneHidden += new Infragistics.Win.UltraWinDock.PaneHiddenEventHandler(this.TradDockManager_PaneHidden);
            // 
            // _BGridChildUnpinnedTabAreaLeft
            // 
            this._BGridChildUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._BGridChildUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._BGridChildUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._BGridChildUnpinnedTabAreaLeft.Name = "_BGridChildUnpinnedTabAreaLeft";
            this._BGridChildUnpinnedTabAreaLeft.Owner = this.TradDockManager;
            this._BGridChildUnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BGridChildUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 429);
            this._BGridChildUnpinnedTabAreaLeft.TabIndex = 1;
            // 
            // _BGridChildUnpinnedTabAreaRight
            // 
            this._BGridChildUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._BGridChildUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._BGridChildUnpinnedTabAreaRight.Location = new System.Drawing.Point(696, 0);
            this._BGridChildUnpinnedTabAreaRight.Name = "_BGridChildUnpinnedTabAreaRight";
            this._BGridChildUnpinnedTabAreaRight.Owner = this.TradDockManager;
            this._BGridChildUnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BGridChildUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 429);
            this._BGridChildUnpinnedTabAreaRight.TabIndex = 2;
            // 
            // _BGridChildUnpinnedTabAreaTop
            // 
            this._BGridChildUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._BGridChildUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._BGridChildUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._BGridChildUnpinnedTabAreaTop.Name = "_BGridChildUnpinnedTabAreaTop";
            this._BGridChildUnpinnedTabAreaTop.Owner = this.TradDockManager;
            this._BGridChildUnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BGridChildUnpinnedTabAreaTop.Size = new System.Drawing.Size(696, 0);
            this._BGridChildUnpinnedTabAreaTop.TabIndex = 3;
            // 
            // _BGridChildUnpinnedTabAreaBottom
            // 
            this._BGridChildUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._BGridChildUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._BGridChildUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 429);
            this._BGridChildUnpinnedTabAreaBottom.Name = "_BGridChildUnpinnedTabAreaBottom";
            this._BGridChildUnpinnedTabAreaBottom.Owner = this.TradDockManager;
            this._BGridChildUnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BGridChildUnpinnedTabAreaBottom.Size = new System.Drawing.Size(696, 0);
            this._BGridChildUnpinnedTabAreaBottom.TabIndex = 4;
            // 
            // _BGridChildAutoHideControl
            // 
            this._BGridChildAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._BGridChildAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._BGridChildAutoHideControl.Name = "_BGridChildAutoHideControl";
            this._BGridChildAutoHideControl.Owner = this.TradDockManager;
            this._BGridChildAutoHideControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BGridChildAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._BGridChildAutoHideControl.TabIndex = 5;
            // 
            // dockableWindow13
            // 
            this.dockableWindow13.Controls.Add(this.Middelenboek);
            this.dockableWindow13.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow13.Name = "dockableWindow13";
            this.dockableWindow13.Owner = this.TradDockManager;
            this.dockableWindow13.Size = new System.Drawing.Size(474, 279);
            this.dockableWindow13.TabIndex = 6;
            // 
            // dockableWindow11
            // 
            this.dockableWindow11.Controls.Add(this.Prijzenboek);
            this.dockableWindow11.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow11.Name = "dockableWindow11";
            this.dockableWindow11.Owner = this.TradDockManager;
            this.dockableWindow11.Size = new System.Drawing.Size(474, 279);
            this.dockableWindow11.TabIndex = 7;
            // 
            // dockableWindow6
            // 
            this.dockableWindow6.Controls.Add(this.Elementenboek);
            this.dockableWindow6.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow6.Name = "dockableWindow6";
            this.dockableWindow6.Owner = this.TradDockManager;
            this.dockableWindow6.Size = new System.Drawing.Size(474, 279);
            this.dockableWindow6.TabIndex = 8;
            // 
            // dockableWindow9
            // 
            this.dockableWindow9.Controls.Add(this._webViewerKoppeling);
            this.dockableWindow9.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow9.Name = "dockableWindow9";
            this.dockableWindow9.Owner = this.TradDockManager;
            this.dockableWindow9.Size = new System.Drawing.Size(1014, 541);
            this.dockableWindow9.TabIndex = 9;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.Zoeken);
            this.dockableWindow4.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.TradDockManager;
            this.dockableWindow4.Size = new System.Drawing.Size(475, 294);
            this.dockableWindow4.TabIndex = 10;
            // 
            // windowDockingArea12
            // 
            this.windowDockingArea12.Controls.Add(this.dockableWindow13);
            this.windowDockingArea12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea12.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea12.Name = "windowDockingArea12";
            this.windowDockingArea12.Owner = this.TradDockManager;
            this.windowDockingArea12.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea12.Size = new System.Drawing.Size(474, 443);
            this.windowDockingArea12.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow11);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea1.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.TradDockManager;
            this.windowDockingArea1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea1.Size = new System.Drawing.Size(100, 100);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Controls.Add(this.dockableWindow6);
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea4.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.TradDockManager;
            this.windowDockingArea4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea4.Size = new System.Drawing.Size(474, 279);
            this.windowDockingArea4.TabIndex = 0;
            // 
            // dockableWindow10
            // 
            this.dockableWindow10.Controls.Add(this.Langtekst);
            this.dockableWindow10.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow10.Name = "dockableWindow10";
            this.dockableWindow10.Owner = this.TradDockManager;
            this.dockableWindow10.Size = new System.Drawing.Size(702, 381);
            this.dockableWindow10.TabIndex = 11;
            // 
            // windowDockingArea6
            // 
            this.windowDockingArea6.Controls.Add(this.dockableWindow9);
            this.windowDockingArea6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea6.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea6.Name = "windowDockingArea6";
            this.windowDockingArea6.Owner = this.TradDockManager;
            this.windowDockingArea6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea6.Size = new System.Drawing.Size(1014, 541);
            this.windowDockingArea6.TabIndex = 0;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow4);
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea2.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.TradDockManager;
            this.windowDockingArea2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea2.Size = new System.Drawing.Size(475, 294);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow10);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea3.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.TradDockManager;
            this.windowDockingArea3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea3.Size = new System.Drawing.Size(465, 273);
            this.windowDockingArea3.TabIndex = 0;
            // 
            // dockableWindow7
            // 
            this.dockableWindow7.Controls.Add(this.Meetstaat);
            this.dockableWindow7.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow7.Name = "dockableWindow7";
            this.dockableWindow7.Owner = this.TradDockManager;
            this.dockableWindow7.Size = new System.Drawing.Size(794, 305);
            this.dockableWindow7.TabIndex = 12;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.Logboek);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.TradDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(714, 394);
            this.dockableWindow1.TabIndex = 13;
            // 
            // windowDockingArea8
            // 
            this.windowDockingArea8.Controls.Add(this.dockableWindow7);
            this.windowDockingArea8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea8.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea8.Name = "windowDockingArea8";
            this.windowDockingArea8.Owner = this.TradDockManager;
            this.windowDockingArea8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea8.Size = new System.Drawing.Size(702, 381);
            this.windowDockingArea8.TabIndex = 0;
            // 
            // dockableWindow5
            // 
            this.dockableWindow5.Controls.Add(this.RegelTotalen);
            this.dockableWindow5.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow5.Name = "dockableWindow5";
            this.dockableWindow5.Owner = this.TradDockManager;
            this.dockableWindow5.Size = new System.Drawing.Size(718, 390);
            this.dockableWindow5.TabIndex = 14;
            // 
            // dockableWindow8
            // 
            this.dockableWindow8.Controls.Add(this.RegelVenster);
            this.dockableWindow8.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow8.Name = "dockableWindow8";
            this.dockableWindow8.Owner = this.TradDockManager;
            this.dockableWindow8.Size = new System.Drawing.Size(1217, 660);
            this.dockableWindow8.TabIndex = 15;
            // 
            // windowDockingArea10
            // 
            this.windowDockingArea10.Controls.Add(this.dockableWindow1);
            this.windowDockingArea10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea10.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea10.Name = "windowDockingArea10";
            this.windowDockingArea10.Owner = this.TradDockManager;
            this.windowDockingArea10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea10.Size = new System.Drawing.Size(794, 305);
            this.windowDockingArea10.TabIndex = 0;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.KDBOnline);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.TradDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(663, 443);
            this.dockableWindow3.TabIndex = 16;
            // 
            // windowDockingArea11
            // 
            this.windowDockingArea11.Controls.Add(this.dockableWindow5);
            this.windowDockingArea11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea11.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea11.Name = "windowDockingArea11";
            this.windowDockingArea11.Owner = this.TradDockManager;
            this.windowDockingArea11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea11.Size = new System.Drawing.Size(714, 394);
            this.windowDockingArea11.TabIndex = 0;
            // 
            // windowDockingArea13
            // 
            this.windowDockingArea13.Controls.Add(this.dockableWindow8);
            this.windowDockingArea13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea13.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea13.Name = "windowDockingArea13";
            this.windowDockingArea13.Owner = this.TradDockManager;
            this.windowDockingArea13.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea13.Size = new System.Drawing.Size(718, 390);
            this.windowDockingArea13.TabIndex = 0;
            // 
            // windowDockingArea14
            // 
            this.windowDockingArea14.Controls.Add(this.dockableWindow3);
            this.windowDockingArea14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea14.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea14.Name = "windowDockingArea14";
            this.windowDockingArea14.Owner = this.TradDockManager;
            this.windowDockingArea14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea14.Size = new System.Drawing.Size(1217, 660);
            this.windowDockingArea14.TabIndex = 0;
            // 
            // windowDockingArea15
            // 
            this.windowDockingArea15.Controls.Add(this.dockableWindow15);
            this.windowDockingArea15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea15.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea15.Name = "windowDockingArea15";
            this.windowDockingArea15.Owner = this.TradDockManager;
            this.windowDockingArea15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea15.Size = new System.Drawing.Size(663, 443);
            this.windowDockingArea15.TabIndex = 0;
            // 
            // dockableWindow15
            // 
            this.dockableWindow15.Controls.Add(this.WebBrowser2ba);
            this.dockableWindow15.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow15.Name = "dockableWindow15";
            this.dockableWindow15.Owner = this.TradDockManager;
            this.dockableWindow15.Size = new System.Drawing.Size(100, 100);
            this.dockableWindow15.TabIndex = 17;
            // 
            // windowDockingArea5
            // 
            this.windowDockingArea5.Controls.Add(this.dockableWindow2);
            this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea5.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea5.Name = "windowDockingArea5";
            this.windowDockingArea5.Owner = this.TradDockManager;
            this.windowDockingArea5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea5.Size = new System.Drawing.Size(663, 443);
            this.windowDockingArea5.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.UnetoVNITijdnormenboek);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.TradDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(0, 0);
            this.dockableWindow2.TabIndex = 18;
            // 
            // BTradRefChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(696, 429);
            this.Controls.Add(this._BGridChildAutoHideControl);
            this.Controls.Add(this._BGridChildUnpinnedTabAreaTop);
            this.Controls.Add(this._BGridChildUnpinnedTabAreaBottom);
            this.Controls.Add(this._BGridChildUnpinnedTabAreaLeft);
            this.Controls.Add(this._BGridChildUnpinnedTabAreaRight);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "BTradRefChild";
            this.Text = " ";
            ((System.ComponentModel.ISupportInitialize)(this.TradDockManager)).EndInit();
            this.dockableWindow13.ResumeLayout(false);
            this.dockableWindow13.PerformLayout();
            this.dockableWindow11.ResumeLayout(false);
            this.dockableWindow11.PerformLayout();
            this.dockableWindow6.ResumeLayout(false);
            this.dockableWindow6.PerformLayout();
            this.dockableWindow9.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.windowDockingArea12.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.windowDockingArea4.ResumeLayout(false);
            this.dockableWindow10.ResumeLayout(false);
            this.dockableWindow10.PerformLayout();
            this.windowDockingArea6.ResumeLayout(false);
            this.windowDockingArea2.ResumeLayout(false);
            this.windowDockingArea3.ResumeLayout(false);
            this.dockableWindow7.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea8.ResumeLayout(false);
            this.dockableWindow5.ResumeLayout(false);
            this.dockableWindow8.ResumeLayout(false);
            this.windowDockingArea10.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.windowDockingArea11.ResumeLayout(false);
            this.windowDockingArea13.ResumeLayout(false);
            this.windowDockingArea14.ResumeLayout(false);
            this.windowDockingArea15.ResumeLayout(false);
            this.dockableWindow15.ResumeLayout(false);
            this.windowDockingArea5.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow2.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
