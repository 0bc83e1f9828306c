/*
 * Builds a management screen that holds one child panel per kind of stored file (budgets,
 * reference budgets, base budgets, backups, models, measurement-sheet models, currencies,
 * header/footer, code lists, articles, projects) plus an authorization panel. It builds the file
 * list behind each panel from a configured folder. All panel menus share one click handler, which
 * reads which panel is active and which button was pressed, then opens, releases, checks or
 * repairs, moves or converts the selected files. A timer-style caller can pass a growing counter
 * to PeriodiekVerversen, which refreshes one panel per call in a fixed rotation. The static
 * _sWeergaveLijst flags must be set before construction, because they decide which panels exist at
 * all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using TalviNix.BL;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Autorisatie;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using TalviNix.UI.ProgressBar;
using TalviNix.UI.Valuta;
using LanraVan;
using BBl = TalviNix.BL;
using BBl_Brink = TalviNix.BL.Brink;
using BData = TalviNix.Data;
using BDb = TalviNix.Data.BegrotingDb;

namespace TalviNix.UI.Beheer;

/// <summary>
/// Container control whose child panels are created in the constructor and kept as properties.
/// Those panels share this instance's menu handler, file lists and folder roots.
/// </summary>
public class BucBeheerWeergave : BucTitel
{
    /// <summary>
    /// Button key of the delete entry; the project branch of the menu dispatcher matches it and
    /// does nothing.
    /// </summary>
    private const string CMNU_BESTAND_VERWIJDEREN = "Bestand Verwijderen";


    #region *** Eigenschappen ***
    /// <summary>
    /// These services are resolved from the container while the field initializers run, which is
    /// before the constructor body, so every Maak method the constructor calls can already use
    /// them.
    /// </summary>
    private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();
    private readonly BBl_Brink.ILogboek _logboek = DependencyConfiguration.IoC.Resolve<BBl_Brink.ILogboek>();
    private readonly BBl.IStructuurStatusFout _structuurStatusFout = DependencyConfiguration.IoC.Resolve<BBl.IStructuurStatusFout>();
    private readonly IFileUtilities _fileUtilities = DependencyConfiguration.IoC.Resolve<IFileUtilities>();
    private readonly IApplicatie _applicatie = DependencyConfiguration.IoC.Resolve<IApplicatie>();
    private readonly IBrinkSwbProvider _brinkSwbProvider = DependencyConfiguration.IoC.Resolve<IBrinkSwbProvider>();
    private readonly TelemetryClient _telemetryClient = DependencyConfiguration.IoC.Resolve<TelemetryClient>();
    private readonly IAsyncHelper _asyncHelper = DependencyConfiguration.IoC.Resolve<IAsyncHelper>();
    private readonly IOpenBestandService _openBestandService = DependencyConfiguration.IoC.Resolve<IOpenBestandService>();
    private readonly IBucStatusbar _bucStatusbar = DependencyConfiguration.IoC.Resolve<IBucStatusbar>();
    /// <summary>
    /// Filled by InitializeComponent from the form's resource stream.
    /// </summary>
    private ImageList il_FileTypes;

    /// <summary>
    /// Folder roots read once in the constructor. The Maak methods hand them to the panels, turning
    /// null into an empty string everywhere except for the backup folder.
    /// </summary>
    private readonly string m_BegrotingDir;
    private readonly string m_ReferentieDir;
    private readonly string m_BasisDir;
    private readonly string m_ReserveDir;
    /// <summary>
    /// Most recent lists built by the MaakBeheer...Lijst methods. The open, move and convert
    /// handlers index into them with a list-view item's Tag, so each must be the same list its
    /// panel is showing.
    /// </summary>
    private BegrotingenLijst m_ReferentiesLijst;
    private BegrotingenLijst m_BasisLijst;
    private BegrotingenLijst m_ReserveLijst;
    private IContainer components;



    /// <summary>
    /// Budget panel, created by MaakBeheerBegrotingen when the Begroting flag is set; it stays null
    /// otherwise.
    /// </summary>
    public BucBeheerBegrotingen _Begroting { get; protected set; }

    [Browsable(false)]
    public BucBeheerReferenties _Referentie { get; protected set; }

    [Browsable(false)]
    public BucBeheerBasis _Basis
    {
        get;
        protected set;
    }

    [Browsable(false)]
    public BucBeheerCodes _Codelijst { get; private set; }

    [Browsable(false)]
    public BucBeheerBestanden _Reserve
    {
        get;
        protected set;
    }

    [Browsable(false)]
    public BucBeheerModellen _Modellen
    {
        get;
        protected set;
    }

    [Browsable(false)]
    public BucBeheerMdlOpmMts _MtsAlgModellen
    {
        get;
        protected set;
    }
    [Browsable(false)]
    public BucBeheerKopvoet _Kopvoet { get; private set; }

    [Browsable(false)]
    public BucBeheerValuta _Valuta { get; private set; }

    /// <summary>
    /// Passed unchanged to the file panels when they are created, so changing it afterwards does
    /// not reach panels that already exist.
    /// </summary>
    [Browsable(false)]
    public EWeergaveStatus _Status { get; set; }

    /// <summary>
    /// The single click handler attached to every panel's default menu. MaakEventHandler sets it to
    /// cm_Menu_Click.
    /// </summary>
    [Browsable(false)]
    public ToolClickEventHandler _Evhandler { get; private set; }

    /// <summary>
    /// Compared by reference in CmMenuClick to decide which store a button acts on; a panel other
    /// than the four handled there makes every button do nothing.
    /// </summary>
    [Browsable(false)]
    public BucTreeListView _ActieveLijst { get; set; }

    [Browsable(false)]
    public BucTitel _VoorlopigeWeergave { get; private set; }

    [Browsable(false)]
    public bool _FileBased { get; set; }

    /// <summary>
    /// List behind the budget panel. MaakBeheerBegrotingenLijst replaces it, and conversion swaps
    /// single entries in it in place.
    /// </summary>
    public BegrotingenLijst _BegrotingenLijst { get; set; }

    public BucTitel _Autorisatie { get; private set; }


    /// <summary>
    /// Bit flags that choose which panels the constructor builds, so values can be combined with
    /// the | operator.
    /// </summary>
    [Flags]
    public enum EWeergaveLijst
    {
        Geen = 0,
        Logboek = 1,
        Begroting = 2,
        Referentie = 4,
        Basis = 8,
        Reserve = 16,
        Modellen = 32,
        MtsAlgModellen = 64,
        Valuta = 128,
        Kopvoet = 256,
        Codelijst = 512,
        Autorisatie = 1024,
        /// <summary>
        /// Sum of every bit from 1 to 1024: 2^11 - 1 = 2047.
        /// </summary>
        Allen = 2047,
        /// <summary>
        /// 2047 - 256 = 1791, meaning every bit set except Kopvoet.
        /// </summary>
        AllenZonderKopvoet = Allen - Kopvoet,
    }
    /// <summary>
    /// Static and shared by every instance. Set it before constructing, because the constructor
    /// reads it only once.
    /// </summary>
    private static EWeergaveLijst g_WeergaveLijst = EWeergaveLijst.Allen;
    [Browsable(false)]
    public static EWeergaveLijst _sWeergaveLijst { get => g_WeergaveLijst; set => g_WeergaveLijst = value; }

    public const string c_XmlPadXtbf = "XmlPadXtbf";
    #endregion

    #region *** Constructors ***
    /// <summary>
    /// Builds the panels in a fixed order. MaakEventHandler must run before any Maak method that
    /// calls MaakDefaultMenu, or those menus would be wired to a null handler.
    /// </summary>
    public BucBeheerWeergave(EWeergaveStatus status) : base()
    {
        InitializeComponent();
        // Copied into a local, so a change to the static during construction does not alter which
        // panels get built.
        var weergaveLijst = _sWeergaveLijst;

        _Status = status;
        Dock = DockStyle.Fill;
        // Locations come from the configured application folders and can be null when a folder is
        // not configured.
        m_BegrotingDir = _lanraVan.GetLocation(ApplicationLocation.Begrotingen);
        m_ReferentieDir = _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen);
        m_BasisDir = _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen);
        m_ReserveDir = _lanraVan.GetLocation(ApplicationLocation.Reservekopieen);
        // Sets _Evhandler; the panel menus created below depend on it.
        MaakEventHandler();
        // Each test isolates one bit. For example, with AllenZonderKopvoet (1791) every test
        // passes except the Kopvoet test, because 1791 & 256 is 0.
        if ((weergaveLijst & EWeergaveLijst.Reserve) != 0)
        {
            MaakBeheerReserve();
        }
        if ((weergaveLijst & EWeergaveLijst.Basis) != 0)
        {
            MaakBeheerBasis();
        }
        if ((weergaveLijst & EWeergaveLijst.Referentie) != 0)
        {
            MaakBeheerReferenties();
        }
        if ((weergaveLijst & EWeergaveLijst.Begroting) != 0)
        {
            MaakBeheerBegrotingen(true);
        }
        if ((weergaveLijst & EWeergaveLijst.Modellen) != 0)
        {
            MaakBeheerModellen();
        }

        if ((weergaveLijst & EWeergaveLijst.MtsAlgModellen) != 0)
        {
            MaakBeheerMtsAlgModellen();
        }

        if ((weergaveLijst & EWeergaveLijst.Valuta) != 0)
        {
            MaakBeheerValuta();
        }

        if ((weergaveLijst & EWeergaveLijst.Kopvoet) != 0)
        {
            MaakBeheerKopvoet();
        }
        if ((weergaveLijst & EWeergaveLijst.Codelijst) != 0)
        {
            MaakBeheerCodelijst();
        }

        // The preview, article and project panels are built whatever the flags say; the Logboek
        // and Autorisatie bits are not consulted here.
        MaakBeheerVoorlopigeWeergaven();
        AllowDrop = true;
        MaakBeheerArtikelen();
        MaakBeheerProjecten();
        // The authorization panel exists only on a SQL Server database, so _Autorisatie stays null
        // otherwise.
        if (ConfiguratieHelper.IsSqlServerDatabase)
        {
            MaakBeheerAutorisatie();
        }
    }

    #endregion 


    /// <summary>
    /// Creates the hidden budget panel. The directZichtbaar argument is not read; the panel is
    /// always hidden until shown elsewhere.
    /// </summary>
    public void MaakBeheerBegrotingen(bool directZichtbaar)
    {
        string begrExt = null;
        string prjBegrExt = null;
        // With no application object, both extensions stay null and the panel gets no extension
        // filter.
        if (_applicatie != null)
        {
            begrExt = _applicatie.BegrotingExtension;
            // The second filter joins the project and budget extensions with a pipe; with
            // extensions P and B it becomes "P|B".
            prjBegrExt = _applicatie.ProjectExtension +
                       "|" + begrExt;
        }
        _Begroting = new BucBeheerBegrotingen(this, this, _Status,
                                              m_BegrotingDir ?? string.Empty,
                                              true, begrExt, string.Empty, prjBegrExt);
        _Begroting.Visible = false;
        // The convert menu entry is offered only when the default database type is FileBased.
        _Begroting.HeeftBestandConverteren = (ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.FileBased);
        _Begroting.MaakDefaultMenu(_Evhandler);
    }

    /// <summary>
    /// Same setup as the budget panel, but for the reference folder. It dereferences _applicatie
    /// without a null check.
    /// </summary>
    public void MaakBeheerReferenties()
    {
        var begrExt = _applicatie.BegrotingExtension;
        var prjBegrExt = _applicatie.ProjectExtension +
                       "|" + begrExt;

        _Referentie = new BucBeheerReferenties(this, this, _Status,
                                               m_ReferentieDir ?? string.Empty,
                                               true, begrExt, string.Empty, prjBegrExt);
        _Referentie.Visible = false;
        _Referentie.HeeftBestandConverteren = (ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.FileBased);
        _Referentie.MaakDefaultMenu(_Evhandler);
    }

    /// <summary>
    /// Base-budget panel, built the same way, with visibility and the convert option set in the
    /// object initializer.
    /// </summary>
    public void MaakBeheerBasis()
    {
        var begrExt = _applicatie.BegrotingExtension;
        var prjBegrExt = _applicatie.ProjectExtension +
                        "|" + begrExt;
        _Basis = new BucBeheerBasis(this, this, _Status,
                                    m_BasisDir ?? string.Empty,
                                    true, begrExt, string.Empty, prjBegrExt)
        {
            Visible = false,
            HeeftBestandConverteren = (ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.FileBased)
        };
        _Basis.MaakDefaultMenu(_Evhandler);
    }

    /// <summary>
    /// The backup panel lists ".zip" files and passes false where the other file panels pass true.
    /// It gets no default menu.
    /// </summary>
    public void MaakBeheerReserve()
    {
        var prjBegrExt = _applicatie.ProjectExtension +
                        "|" + _applicatie.BegrotingExtension;
        // m_ReserveDir is passed without the null-to-empty replacement the other panels get.
        _Reserve = new BucBeheerReserve(this, this, _Status,
                                m_ReserveDir,
                                false, ".zip", string.Empty, prjBegrExt)
        {
            Visible = false
        };
    }

    /// <summary>
    /// Currency panel, filled to the parent and hidden until selected.
    /// </summary>
    public void MaakBeheerValuta()
    {
        _Valuta = new BucBeheerValuta(this)
        {
            Dock = DockStyle.Fill,
            Visible = false
        };
    }

    /// <summary>
    /// The header/footer panel reads its files from the standard-files folder and offers import and
    /// export but no conversion.
    /// </summary>
    public void MaakBeheerKopvoet()
    {
        var locatie = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden);
        _Kopvoet = new BucBeheerKopvoet(locatie)
        {
            Visible = false,
            Dock = DockStyle.Fill,
            HeeftBestandConverteren = false,
            HeeftFolderConverteren = false,
            HeeftImporterenMenu = true,
            HeeftExporterenMenu = true,
        };
        _Kopvoet.MaakDefaultMenu(_Evhandler);
    }

    /// <summary>
    /// The code-list panel also uses the standard-files folder; copy, paste and folder-export
    /// entries are switched off before the menu is built.
    /// </summary>
    public void MaakBeheerCodelijst()
    {
        var locatie = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden);
        _Codelijst = new BucBeheerCodes(this, locatie)
        {
            Visible = false,
            HeeftPlakkenMenu = false,
            HeeftKopierenMenu = false,
            HeeftImporterenMenu = true,
            HeeftExporterenMenu = true,
            HeeftMapExporterenMenu = false
        };
        _Codelijst.MaakDefaultMenu(_Evhandler);
    }

    /// <summary>
    /// Both model panels are created hidden and without a default menu; they differ only in the
    /// template kind passed in.
    /// </summary>
    public void MaakBeheerModellen()
    {
        _Modellen = new BucBeheerModellen(this, BucBeheerModellen.ESjabloonBeheer.ProgrammaModel, false)
        {
            Visible = false
        };
    }

    public void MaakBeheerMtsAlgModellen()
    {
        _MtsAlgModellen = new BucBeheerMdlOpmMts(this, BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel, false)
        {
            Visible = false
        };
    }

    /// <summary>
    /// Empty titled placeholder, hidden, exposed as _VoorlopigeWeergave.
    /// </summary>
    public void MaakBeheerVoorlopigeWeergaven()
    {
        _VoorlopigeWeergave = new BucTitel()
        {
            Visible = false
        };
    }

    #region MaakBeheerProjecten
    #region eigenschappen
    public BTucBeheerProjecten _BucProjecten
    {
        get;
        private set;
    }

    public BTucBeheerArtikelen _BucArtikelen
    {
        get;
        private set;
    }
    #endregion

    /// <summary>
    /// Builds the project panel. Unlike the other file panels it is shown directly, but only when
    /// the client reports that the project module applies.
    /// </summary>
    public void MaakBeheerProjecten()
    {
        string dir = _lanraVan.GetLocation(ApplicationLocation.Projecten) ?? string.Empty;
        string prjExt = _applicatie.ProjectExtension ?? string.Empty;
        // Order is budget extension, then project extension, which is the reverse of the file
        // panels above.
        var begrprjExt = _applicatie.BegrotingExtension + "|" + prjExt;
        _BucProjecten = new BTucBeheerProjecten(this, dir, true, prjExt, string.Empty, begrprjExt);

        (_BucProjecten._BestandenLijst as ProjectenLijst)._IsProjectOpen = IsProjectOpen;

        if (_client.ProjectModuleToepassen())
        {
            _BucProjecten.Show();
        }
        else
        {
            _BucProjecten.Visible = false;
        }

        // The menu is wired after visibility is set, with the same shared click handler as the
        // file panels.
        _BucProjecten.MaakDefaultMenu(_Evhandler);
    }
    #endregion MaakBeheerProjecten

    #region MaakBeheerArtikelen

    /// <summary>
    /// Article panel, created hidden with this view as its owner.
    /// </summary>
    public void MaakBeheerArtikelen()
    {
        _BucArtikelen = new BTucBeheerArtikelen(this)
        {
            Visible = false
        };
    }
    #endregion MaakBeheerArtikelen
    #region MaakBeheerAutorisatie
    /// <summary>
    /// Called from the constructor only on SQL Server, so from there the first branch is the one
    /// that runs; the else branch adds the panel to this control's Controls.
    /// </summary>
    public void MaakBeheerAutorisatie()
    {
        if (ConfiguratieHelper.IsSqlServerDatabase)
        {
            var autorisatie = new BucAutorisatie(this);
            _Autorisatie = autorisatie;
            // User and function views are combined as flags, and only the functions list is
            // offered.
            BucAutorisatie.EAutorisatieWeergave weergave = BucAutorisatie.EAutorisatieWeergave.Gebruikers |
                                                            BucAutorisatie.EAutorisatieWeergave.Functies;
            BucAutorisatie.EAutorisatieFuncties functies = BucAutorisatie.EAutorisatieFuncties.Functies;
            autorisatie.ZetAutorisatieStatus(weergave, functies);
            autorisatie.Dock = DockStyle.Fill;

            // Adds a folders tab to the authorization control's tab set, hosting the folder-rights
            // control filled to the tab.
            TucAutorisatieMappen ucAutorisatiemappen = new TucAutorisatieMappen(autorisatie);
            TabPage tbMappen = new TabPage(ProjectResources.TRMappen)
            {
                BackColor = Color.White
            };
            autorisatie._UcTabControl.TabPages.Add(tbMappen);
            tbMappen.Controls.Add(ucAutorisatiemappen);
            ucAutorisatiemappen.Dock = DockStyle.Fill;
        }
        else
        {
            _Autorisatie = new TucFoxProAutorisatie();
            _Autorisatie.Dock = DockStyle.Fill;
            Controls.Add(_Autorisatie);
        }

        // Hidden in both branches until the view makes it active.
        _Autorisatie.Visible = false;
    }

    /// <summary>
    /// Resolves the folder service that matches the default database type. A null name, or a folder
    /// the service reports as missing, shows a message with that name and returns false.
    /// </summary>
    bool MapBestaat(string mapNaam)
    {
        var map = DependencyConfiguration.IoC.Resolve<IMap>
                (ConfiguratieHelper.DefaultDatabaseType);
        if (mapNaam == null || !map.MapBestaat(mapNaam))
        {
            var msg = string.Format(CultureInfo.CurrentCulture, ProjectResources.TRA0059, mapNaam);
            _client.ToonMelding(msg);
            return false;
        }

        return true;
    }


    /// <summary>
    /// Nested panel that edits the model-authorization bit mask through a function list. It reads
    /// the mask on load and writes it back on every check change.
    /// </summary>
    public class TucFoxProAutorisatie : BucTitel
    {
        BucFuncties m_ucFuncties;

        /// <summary>
        /// The list is built on load, not in the constructor, so base.OnLoad has already run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The designer surface gets no list and no configuration access.
            if (this.IsInDesignMode())
            {
                return;
            }
            m_ucFuncties = new BucFuncties();
            m_ucFuncties.Dock = DockStyle.Fill;
            Controls.Add(m_ucFuncties);

            // One group with three functions, ids 1 to 3. The check handler maps these ids to the
            // three model-authorization flags.
            var autorisatieBeeld = new BFunctieGroep(2, ProjectResources.TRBeeld, ProjectResources.TRHoofdmenu + " " + ProjectResources.TRBeeld);
            autorisatieBeeld._Functies.Add(new BFunctie(1, "2371", 2, $"{ProjectResources.TRBeeld}/{ProjectResources.TRModellen}/{ProjectResources.TRA015012277}", "A", 3));
            autorisatieBeeld._Functies.Add(new BFunctie(2, "2372", 2, $"{ProjectResources.TRBeeld}/{ProjectResources.TRModellen}/{ProjectResources.TRMeetstaten}", "A", 4));
            autorisatieBeeld._Functies.Add(new BFunctie(3, "9999", 2, $"{ProjectResources.TRBeeld}/{ProjectResources.TRMEETSTAAT}/{ProjectResources.TRModellen}", "A", 4));

            var functieGroepen = new List<BFunctieGroep>();
            functieGroepen.Add(autorisatieBeeld);
            // Uses the stored setting when it has a value; otherwise it uses the current static
            // mask.
            int modelAutorisatie = _lanraVan.Beheer.AutorizationModels.Value ?? (int) BBl_Brink.BTabelOpmaak.ModelAutorisatie;
            m_ucFuncties.FunctieGroepen(functieGroepen);
            // Items 1 to 3 are checked for functions 1 to 3 when the matching bit is set in the
            // mask.
            if ((modelAutorisatie & (int)ModelAutorisatie.Programmamodellen) != 0)
            {
                m_ucFuncties._lstFuncties.Items[1].Checked = true;
            }

            if ((modelAutorisatie & (int)ModelAutorisatie.AlgDerden) != 0)
            {
                m_ucFuncties._lstFuncties.Items[2].Checked = true;
            }
            if ((modelAutorisatie & (int)ModelAutorisatie.Meetstaatmodellen) != 0)
            {
                m_ucFuncties._lstFuncties.Items[3].Checked = true;
            }

            // Subscribed only after the initial check states are set, so setting them does not
            // fire the handler and save the mask again.
            m_ucFuncties._lstFuncties.ItemChecked += LstFuncties_ItemChecked;
        }

        /// <summary>
        /// Keeps the static mask and the stored setting in step with the clicked item. A group row
        /// changes no bit, but the mask is still written back.
        /// </summary>
        private void LstFuncties_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var itemGegevens = e.Item.Tag as BItemGegevens;

            switch (itemGegevens.Type)
            {
                case BItemGegevens.EItemType.Groep:
                    break;

                case BItemGegevens.EItemType.Functie:
                    {
                        // Stays 0 for an unknown id, and the test below then leaves the mask
                        // untouched.
                        ModelAutorisatie modelAutorisatie = 0;
                        switch (itemGegevens.Id)
                        {
                            case 1: modelAutorisatie = TalviNix.Configuratie.Enums.ModelAutorisatie.Programmamodellen; break;
                            case 2: modelAutorisatie = TalviNix.Configuratie.Enums.ModelAutorisatie.AlgDerden; break;
                            case 3: modelAutorisatie = TalviNix.Configuratie.Enums.ModelAutorisatie.Meetstaatmodellen; break;
                        }

                        if (modelAutorisatie != 0)
                        {
                            if (e.Item.Checked)
                            {
                                // Checking sets the matching flag and unchecking clears only that
                                // flag, so the other two bits are kept.
                                BBl_Brink.BTabelOpmaak.ModelAutorisatie |= modelAutorisatie;
                            }
                            else
                            {
                                BBl_Brink.BTabelOpmaak.ModelAutorisatie &= ~modelAutorisatie;
                            }
                        }
                        break;
                    }
            }

            // Stores the current static mask as an int under the "User" scope after every change.
            _lanraVan.Beheer.AutorizationModels.SetValue((int) BBl_Brink.BTabelOpmaak.ModelAutorisatie, "User");
        }
    }
    #endregion MaakBeheerAutorisatie

    // Bestandsoverzichten
    // ===================

    public BBl_Brink.IBegrotingenLijst MaakBeheerBegrotingenLijst()
    {
        // Builds the budget list from the configured budget folder, replaced by the panel's
        // current folder when that one exists. It returns null and shows a message on failure.
        try
        {
            string locatie = _lanraVan.GetLocation(ApplicationLocation.Begrotingen);
            // A missing configured folder shows a message and is dropped, but the panel's folder
            // can still take its place below.
            if (!MapBestaat(locatie))
            {
                locatie = null;
            }

            // Both checks can run, so two messages can appear when both folders are missing.
            if (!string.IsNullOrEmpty(_Begroting?._Directory) && MapBestaat(_Begroting._Directory))
            {
                locatie = _Begroting._Directory;
            }

            // When neither folder exists, the list is built on an empty path with the "*" pattern
            // and the open-status callback used by the list's display.
            _BegrotingenLijst = new BData.BegrotingenLijst
              (locatie ?? string.Empty, EMapContext.Begroting, "*")
            {
                IsBegrotingOpen = IsBegrotingOpen
            };
            // The field is assigned before the refresh, so if the refresh throws, the field keeps
            // the new list while the method returns null.
            _BegrotingenLijst.Verversen();
            return _BegrotingenLijst;
        }
        catch (DbException dbEx)
        {
            _logger.LogExceptionWithMessage(dbEx);

            // A missing folder gets a message naming the configured budget location, not the panel
            // folder.
            if (dbEx is DirectoryBestaatNietException)
            {
                ToonMeldingStr(string.Format(ProjectResources.TRA015133, _lanraVan.GetLocation(ApplicationLocation.Begrotingen)));
            }

            // Lock and timeout errors while writing to SQL Server are shown as errors; any other
            // database error is only logged.
            if(dbEx is RecordlockBijSchrijvenNaarSqlServerException or TimeoutVerlopenBijSchrijvenNaarSqlServerException)
            {
                ToonMeldingStr(dbEx, MessageBoxIcon.Error);
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ex, MessageBoxIcon.Error);
        }

        return null;
    }

    /// <summary>
    /// Returns null when the configured reference folder is missing. Otherwise it builds the list
    /// from the panel's folder if that one exists, else from the configured one.
    /// </summary>
    public BBl_Brink.IBegrotingenLijst MaakBeheerReferentiesLijst()
    {
        try
        {
            var locatie = _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen) ?? string.Empty;
            if (!MapBestaat(locatie))
            {
                return null;
            }

            if (_Referentie != null
                && !string.IsNullOrEmpty(_Referentie._Directory) && MapBestaat(_Referentie._Directory))
            {
                locatie = _Referentie._Directory;
            }
            m_ReferentiesLijst = new BData.BegrotingenLijst
              (locatie, EMapContext.Referentie, "*")
            {
                IsBegrotingOpen = IsBegrotingOpen
            };
            m_ReferentiesLijst.Verversen();
        }
        catch (DbException dbEx)
        {
            // Only database errors are caught; the message shows the panel folder, or just the
            // error text when there is none.
            _logger.LogExceptionWithMessage(dbEx);
            var str = _Referentie?._Directory ?? string.Empty;
            ToonMeldingStr(str + ": " + dbEx.Message);
        }

        // After a database error this returns whatever the field then holds: the list whose
        // refresh failed, or the earlier list.
        return m_ReferentiesLijst;
    }

    /// <summary>
    /// Same selection of folders as for references. There is no exception handling here, so a
    /// failing refresh reaches the caller.
    /// </summary>
    public BBl_Brink.IBegrotingenLijst MaakBeheerBasisLijst()
    {
        var locatie = _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen) ?? string.Empty;
        if (!MapBestaat(locatie))
        {
            return null;
        }

        if (_Basis != null
            && !string.IsNullOrEmpty(_Basis._Directory) && MapBestaat(_Basis._Directory))
        {
            locatie = _Basis._Directory;
        }
        m_BasisLijst = new BData.BegrotingenLijst
          (locatie, EMapContext.Basis, "*")
        {
            IsBegrotingOpen = IsBegrotingOpen
        };
        m_BasisLijst.Verversen();
        return m_BasisLijst;
    }

    public BBl_Brink.IBegrotingenLijst MaakBeheerReserveLijst()
    {
        var locatie = _lanraVan.GetLocation(ApplicationLocation.Reservekopieen) ?? string.Empty;
        if (!MapBestaat(locatie))
        {
            return null;
        }

        if (_Reserve != null
            && !string.IsNullOrEmpty(_Reserve._Directory) && MapBestaat(_Reserve._Directory))
        {
            locatie = _Reserve._Directory;
        }
        // Backups use their own list type; the open-status callback is attached after the refresh.
        m_ReserveLijst = new BData.ReservekopieBgrLijst(locatie);
        m_ReserveLijst.Verversen();
        m_ReserveLijst.IsBegrotingOpen = IsBegrotingOpen;
        return m_ReserveLijst;
    }

    /// <summary>
    /// Wires all panel menus to cm_Menu_Click; it must run before any MaakDefaultMenu call.
    /// </summary>
    public void MaakEventHandler()
    {
        WijzigEvHandler(cm_Menu_Click);
    }

    void WijzigEvHandler(ToolClickEventHandler handler)
    {
        _Evhandler = handler;
    }

    /// <summary>
    /// Records a menu use in telemetry under a name such as
    /// "BucBeheerWeergave.cm_Controleren_Click".
    /// </summary>
    void MenuItemLoggen(string naam)
    {
        _telemetryClient.TrackMenuItem($"{nameof(BucBeheerWeergave)}.{naam}");
    }

    #region static
    /// <summary>
    /// Open-status callback for the lists. It asks with the backup flag set to true and drops the
    /// user name.
    /// </summary>
    public static BDb.EOpenBegrotingStatus IsBegrotingOpen(IBegrotingDb begrotingDb)
    {
        return GeefBegrotingOpenStatus(begrotingDb, true, out string gebruiker);
    }

    /// <summary>
    /// A budget that this client already has open in a child window is reported as opened by
    /// another process host, with the current Windows user as the holder, and the database is not
    /// asked. Otherwise the database decides.
    /// </summary>
    public static BDb.EOpenBegrotingStatus GeefBegrotingOpenStatus(IBegrotingDb begrotingDb, bool reservekopie, out string gebruiker)
    {
        if (DependencyConfiguration.IoC.Resolve<ITradClient>().HeeftBegrChild(begrotingDb))
        {
            gebruiker = Environment.UserName;
            return BDb.EOpenBegrotingStatus.GeopendDoorAndereProcesHost;
        }

        return begrotingDb.GeefBegrotingOpenStatus(reservekopie, out gebruiker);
    }

    /// <summary>
    /// Project callback: a project counts as open when the client reports a child window for it.
    /// </summary>
    public bool IsProjectOpen(ProjectDb projectDb)
    {
        return _client.HeeftProjChild(projectDb);
    }

    #endregion

    /// <summary>
    /// Refreshes one area per call, chosen by periode modulo 6. Example: periode 8 gives 8 % 6 = 2,
    /// the base budgets. The status bar shows a refresh message during the refresh.
    /// </summary>
    public void PeriodiekVerversen(int periode)
    {
        string status = null;
        string[] onderdeel = {
            ProjectResources.BRB0008, ProjectResources.BRB0009, ProjectResources.BRB0010,
      ProjectResources.BRB0011, ProjectResources.BRB0016, ProjectResources.BRB0015};
        int onderdelen = onderdeel.Length;
        // In C# a negative periode gives a negative remainder, for example -2 % 6 = -2. The range
        // check then leaves the message empty and no case in the switch matches.
        int teVerversen = periode % onderdelen;
        string statusMelding = string.Empty;

        if (teVerversen >= 0 && teVerversen < onderdeel.Length)
        {
            statusMelding = string.Format(ProjectResources.BRB0781, onderdeel[teVerversen].ToLower());
        }

        try
        {
            // The four file lists are refreshed only after their list exists. Models and
            // header/footer are refreshed only while their panel is visible.
            switch (teVerversen)
            {
                case 0:
                    if (_Begroting?._BestandenLijst != null) // Alleen ververs als er al een
                    {                                      // Lijst gemaakt is
                        status = _bucStatusbar.Msg(statusMelding);
                        _Begroting.Verversen(BClient.EBeheerVerversen.Bestand, null);
                    }
                    break;
                case 1:
                    if (_Referentie?._BestandenLijst != null) // Alleen ververs als er al een
                    {                                       // Lijst gemaakt is
                        status = _bucStatusbar.Msg(statusMelding);
                        _Referentie.Verversen(BClient.EBeheerVerversen.Bestand, null);
                    }
                    break;
                case 2:
                    if (_Basis?._BestandenLijst != null) // Alleen ververs als er al een
                    {                                       // Lijst gemaakt is
                        status = _bucStatusbar.Msg(statusMelding);
                        _Basis.Verversen(BClient.EBeheerVerversen.Bestand, null);
                    }
                    break;
                case 3:
                    if (_Reserve?._BestandenLijst != null) // Alleen ververs als er al een
                    {                                       // Lijst gemaakt is
                        status = _bucStatusbar.Msg(statusMelding);
                        _Reserve.Verversen(BClient.EBeheerVerversen.Bestand, null);
                    }
                    break;
                case 4:
                    // Slot 4 alternates between the two model panels. periode 4 or 16 gives
                    // periode % 12 = 4, which selects the program models; periode 10 gives 10,
                    // which selects the measurement-sheet models.
                    if (periode % (onderdelen * 2) == 4)
                    {
                        if (_Modellen != null && _Modellen.Visible) // Alleen ververs als er al een
                        {                                          // Lijst gemaakt is
                            status = _bucStatusbar.Msg(statusMelding);
                            _Modellen.Verversen(BClient.EBeheerVerversen.Alles);
                        }
                    }
                    else
                    {
                        if (_MtsAlgModellen != null && _MtsAlgModellen.Visible) // Alleen ververs als er al een
                        {                                          // Lijst gemaakt is
                            status = _bucStatusbar.Msg(statusMelding);
                            _MtsAlgModellen.Verversen(BClient.EBeheerVerversen.Alles);
                        }
                    }
                    break;
                case 5:
                    if (_Kopvoet != null && _Kopvoet.Visible) // Alleen ververs als er al een
                    {                                       // Lijst gemaakt is
                        status = _bucStatusbar.Msg(statusMelding);
                        _Kopvoet.Verversen(BClient.EBeheerVerversen.Alles, null);
                    }
                    break;
            }
        }
        catch (DbException dbEx)
        {
            // Every database error is logged. A SQL Server write timeout is also written to the
            // log book, naming the area that was being refreshed.
            _logger.LogExceptionWithMessage(dbEx);
            if (dbEx is TimeoutVerlopenBijSchrijvenNaarSqlServerException)
            {
                string msg = string.Format(ProjectResources.BRB0782, onderdeel[teVerversen]);
                _logger.LogWarning(dbEx, "{message}", msg);
                _logboek.Toevoegen(ProjectResources.BRB0023, msg);
            }
        }
        finally
        {
            // Msg returned a value when the refresh message was set; it is passed back to Msg
            // here, whether or not the refresh threw.
            if (status != null)
            {
                _bucStatusbar.Msg(status);
            }
        }
    }

    /// <summary>
    /// Refreshes every file and model panel under a wait cursor. Budget, reference, base and
    /// program-model panels are used without a null check, so it expects them to exist.
    /// </summary>
    public void Verversen(BClient.EBeheerVerversen teVerversen, string arg)
    {
        using (new BZandloper())
        {
            _Begroting.Verversen(teVerversen, arg);
            _Referentie.Verversen(teVerversen, arg);
            _Basis.Verversen(teVerversen, arg);
            if (_Reserve != null) _Reserve.Verversen(teVerversen, arg);
            _Modellen.Verversen(teVerversen);
            if (_MtsAlgModellen != null) _MtsAlgModellen.Verversen(teVerversen);
        }
    }

    /// <summary>
    /// Rebuilds the list of one file panel and redisplays it. The switch compares exact values, so
    /// a combined flag value such as Begroting | Basis matches no case and does nothing.
    /// </summary>
    public void Verversen(EWeergaveLijst weergaveLijst)
    {
        using (new BZandloper())
        {
            switch (weergaveLijst)
            {
                case EWeergaveLijst.Begroting:
                    // The interface result is cast back to the concrete list type the panel
                    // stores; a null result leaves the panel without a list.
                    _Begroting._BestandenLijst = (BegrotingenLijst)MaakBeheerBegrotingenLijst();
                    _Begroting.ToonBestanden();
                    break;
                case EWeergaveLijst.Referentie:
                    _Referentie._BestandenLijst = (BegrotingenLijst)MaakBeheerReferentiesLijst();
                    _Referentie.ToonBestanden();
                    break;
                case EWeergaveLijst.Basis:
                    _Basis._BestandenLijst = (BegrotingenLijst)MaakBeheerBasisLijst();
                    _Basis.ToonBestanden();
                    break;
                case EWeergaveLijst.Reserve:
                    _Reserve._BestandenLijst = (BegrotingenLijst)MaakBeheerReserveLijst();
                    _Reserve.ToonBestanden();
                    break;
            }
        }
    }

    /// <summary>
    /// Checks, and in repair mode corrects, every selected budget in the budget panel. Each step is
    /// written to the log book, structure errors are counted, corrected files are saved, and a
    /// summary message ends the run.
    /// </summary>
    private void CmControlerenClick(object sender, bool verversen, bool reparerenMode)
    {
        // Only the budget panel is handled, whatever panel the menu came from.
        if (_Begroting == null) { return; }
        try
        {
            BucBeheerBestanden lijst = _Begroting;

            // Without a loaded budget list there is nothing to check.
            if (!(lijst._BestandenLijst is BegrotingenLijst begrotingsLijst)) { return; }

            int aantalStructuurFouten = 0;

            // Always true here, because lijst was just set to _Begroting; repair mode depends on
            // it together with reparerenMode.
            bool isLocalLijst = lijst == _Begroting ? true : false;

            var gridList = lijst._ListView;
            using (new BZandloper())
            {
                // Resets the shared error status before the loop, so the summary reflects only
                // this run.
                _structuurStatusFout.ZetStatusOpGeen();
                int aantalVerbeterd = 0;
                var lijn = new string('=', 60);
                string indeling;
                // Each selected item's Tag is its index in the budget list.
                foreach (UltraListViewItem item in gridList.SelectedItems)
                {
                    int index = (int)item.Tag;
                    var begrotingDb = begrotingsLijst.GeefBegrotingDb(index);
                    if (begrotingDb?._Begroting == null) { return; }
                    indeling = begrotingDb._Begroting._Naam;
                    _logboek.Toevoegen(indeling, lijn);
                    _logboek.Toevoegen(indeling, ProjectResources.TRE1 + BBl_Brink.BStatics.c_Spatie + indeling);
                    _logboek.Toevoegen(indeling, lijn);
                    // Only budgets that are open for all users are checked; any other open status
                    // writes a notice and a separator line, then skips the file.
                    if (IsBegrotingOpen(begrotingDb) != BDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers)
                    {
                        _logboek.Toevoegen(indeling, ProjectResources.TRE2);
                        _logboek.Toevoegen(indeling, lijn);
                        continue;
                    }

                    // A file that cannot be opened, or that would open read-only, is skipped with
                    // its own notice.
                    var openenReply = begrotingDb.KanOpenen(false);
                    if (!openenReply.KanOpenen || openenReply.AlleenLezen)
                    {
                        _logboek.Toevoegen(indeling, ProjectResources.TRE4);
                        _logboek.Toevoegen(indeling, lijn);
                        continue;
                    }

                    bool fileHeaderFailed = false;
                    _structuurStatusFout.WijzigControleerBegrotingStatus(BBl.EControleerBegrotingStatus.Controleren);
                    // In repair mode the error status is reset for each file and the file is made
                    // writable, so corrections can be saved.
                    if (isLocalLijst && reparerenMode)
                    {
                        _structuurStatusFout.WijzigControleerBegrotingStatus(BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren);
                        _structuurStatusFout.ZetStatusOpGeen();
                        begrotingDb._AlleenLezen = false;
                    }

                    // The && means Inlezen runs only after LeesBegroting succeeds.
                    var succesvolGelezen = begrotingDb.LeesBegroting() && begrotingDb.Inlezen(true);
                    if (succesvolGelezen)
                    {
                        // With a failing file-header version check the structure checks are
                        // skipped and only the header error is recorded.
                        if (!begrotingDb.ControleerFileheaderVersie())
                        {
                            fileHeaderFailed = true;
                            _logboek.Toevoegen(indeling, "Fileheader error");
                            _structuurStatusFout.VoegStatusToe(BBl.EStructuurStatusFout.FileHeaderFout);
                        }
                        else
                        {
                            // The full structure check runs, then the check of loose cost items
                            // and resources, which corrects them only in repair mode.
                            begrotingDb.ControleerStructuur(BBl.EBegrotingControleStap.Allemaal);

                            begrotingDb.ControleerLosseKostenpostenMiddelen(
                                _structuurStatusFout.ControleerBegrotingStatus == BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren);
                        }

                        // Any status other than undefined counts as one damaged budget and is sent
                        // to telemetry with the saving program version and the location type.
                        if (_structuurStatusFout.Status != BBl.EStructuurStatusFout.Ongedefineerd)
                        {
                            aantalStructuurFouten++;

                            var structuurProperties = new Dictionary<string, string>
                            {
                                { "StructuurStatus", _structuurStatusFout.Status.ToString() },
                                { "OpgeslagenDoorVersie", begrotingDb._Begroting._OpgeslagenDoorVersie },
                                { "LocatieType", begrotingDb._LocatieType.ToString() }
                            };
                            // Track which combination of programversion and format you saved invalid files
                            _telemetryClient.TrackEvent("VerstoordeBegroting", structuurProperties, null);
                        }
                    }

                    // The repair part runs only when the status was switched to checking with
                    // automatic correction, which only happens in repair mode.
                    if (_structuurStatusFout.ControleerBegrotingStatus == BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren)
                    {
                        // The damaged flag follows whether the status holds errors after the
                        // checks.
                        begrotingDb.ZetVerstoord(_structuurStatusFout.HeeftFouten());
                        begrotingDb._Begroting.GewijzigdGeenOpdracht();

                        BDb.EOpslagMethode opslagMethode;
                        // A file with a bad header is not re-read, reindexed or recalculated; it
                        // is only saved, with the backup save method.
                        if (!fileHeaderFailed)
                        {
                            // A failed read is attempted again before reindexing.
                            if (!succesvolGelezen)
                            {
                                begrotingDb.Inlezen(true);
                            }
                            begrotingDb.HerindexeerTabellenBegroting();

                            // Als het laatste niveau volgens het model via transposities de
                            // laatste inputvariabele wijzigt, dan is het nodig het model opnieuw door te rekenen.
                            // Dit is nodig omdat bij de laatste rekenslag op elke niveau alleen wijzigingen mee worden gerekend
                            // die zelf niet via een transpositie worden gewijzigd en dus onderdeel zijn van de conceptbegroting.
                            List<string> vzpIdVerzameling = new List<string>();
                            var structuurModel = begrotingDb._Begroting._Stu;
                            IBegrotingsRegel begrotingsRegel;
                            string vzpId;
                            var doorrekenen = true;
                            // Walks the structure from the last row up to row 1, leaving out row
                            // 0. Cost items with a reference id and a nonzero gross total collect
                            // their ids. Each level-1 element must list every collected id, or the
                            // budget is recalculated.
                            for (int itel = structuurModel._Aantal - 1; itel > 0 && doorrekenen; --itel)
                            {
                                begrotingsRegel = structuurModel[itel]._Regel;
                                switch (begrotingsRegel._OnderbouwingType)
                                {
                                    case BBl.EOnderbouwing.Element:
                                        // Only level-1 elements close a group of collected ids.
                                        if (structuurModel[itel]._Niveau == 1)
                                        {
                                            var vzp = ((BBl.BElement)begrotingsRegel)._Vzp;
                                            // With nothing collected, the element is passed
                                            // without a check.
                                            if (vzpIdVerzameling.Count > 0)
                                            {
                                                // An element with an empty list while ids are
                                                // pending stops the walk and forces a recalculation.
                                                if (vzp._Vzl.Count == 0)
                                                {
                                                    doorrekenen = false;
                                                }
                                                else
                                                {
                                                    // Example: rows 4 and 3 are a cost item with id A
                                                    // and a level-1 element listing A and B; A is found
                                                    // and the set is cleared. Row 2 adds C and row 1
                                                    // lists only A, so C is missing and a recalculation
                                                    // follows.
                                                    foreach (var Id in vzpIdVerzameling)
                                                    {
                                                        var gevonden = false;
                                                        foreach (var vz in vzp._Vzl)
                                                        {
                                                            if (vz._Id == Id)
                                                            {
                                                                gevonden = true;
                                                                break;
                                                            }
                                                        }
                                                        if (!gevonden)
                                                        {
                                                            doorrekenen = false;
                                                            break;
                                                        }
                                                    }
                                                    // Cleared after every comparison. A missing id also
                                                    // ends the walk, because doorrekenen is now false.
                                                    vzpIdVerzameling.Clear();
                                                }
                                            }
                                        }
                                        break;
                                    case BBl.EOnderbouwing.Kostenpost:
                                        var transpositie = (BBl.BKostenpost)begrotingsRegel;
                                        vzpId = transpositie._VzpId;
                                        if (!string.IsNullOrEmpty(vzpId))
                                        {
                                            // Zero-valued cost items and ids already collected are
                                            // not added, so each id is checked once per group.
                                            if (transpositie.GeefTotaalPrijs(BBl.EXto.Bruto).Waarde != 0 &&
                                                vzpIdVerzameling.IndexOf(vzpId) < 0)
                                            {
                                                vzpIdVerzameling.Add(vzpId);
                                            }
                                        }
                                        break;
                                }
                            } // for (int itel = structuurModel._Aantal - 1; itel > 0 && doorrekenen; --itel)

                            // A recalculation counts as one improved budget for the summary
                            // message.
                            if (!doorrekenen) // Model: totaal kosten kan gewijzigd zijn, dus opnieuw rekenen
                            {
                                if (_structuurStatusFout.ControleerBegrotingStatus == BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren)
                                {
                                    _logboek.Toevoegen(indeling, ProjectResources.TRE5);
                                }
                                begrotingDb._Begroting.Rekenen(BBl.ERekendiepte.Alles);
                                aantalVerbeterd++;
                            }
                        } // if (!fileHeaderFailed)

                        // A bad header is saved as a backup; otherwise the normal save method is
                        // used. The save also closes the budget.
                        opslagMethode = fileHeaderFailed
                                    ? BDb.EOpslagMethode.Reservekopie
                                    : BDb.EOpslagMethode.Normaal;
                        begrotingDb.Opslaan(true, sluiten: true, opslagMethode: opslagMethode);
                    } // if (... == BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren)

                    // Closed in every mode, including check-only runs that never saved.
                    begrotingDb.Sluiten();


                    // A budget still marked damaged after repair gets the notice added to the log
                    // book again.
                    if (begrotingDb._Verstoord &&
                        _structuurStatusFout.ControleerBegrotingStatus == BBl.EControleerBegrotingStatus.ControlerenEnAutomatischCorrigeren)
                    {
                        _logboek.Toevoegen(indeling, ProjectResources.TRE5);
                    }
                }

                #region LogboekMelding
                // The error phrase switches to the no-errors variant when the shared status has no
                // errors.
                var titel = ProjectResources.TRA0015;
                var fouten = ProjectResources.TRA0016;
                if (!_structuurStatusFout.HeeftFouten())
                {
                    fouten = ProjectResources.TRA0017;
                }
                string msg;
                // Improvements with no structure errors get their own message: TRE6 for one
                // budget, or TRE7 with the count, for example 3.
                if (aantalStructuurFouten == 0 && aantalVerbeterd != 0)
                {
                    if (aantalVerbeterd == 1)
                    {
                        msg = ProjectResources.TRE6;
                    }
                    else
                    {
                        msg = string.Format(ProjectResources.TRE7, aantalVerbeterd);
                    }
                }
                else
                {
                    // One or more errors turn on the log-book message flag; the no-error case
                    // leaves the flag as it is.
                    switch (aantalStructuurFouten)
                    {
                        case 0: msg = ProjectResources.TRA0018; break;
                        case 1: msg = string.Format(ProjectResources.TRA0019, fouten, titel);
                            _structuurStatusFout.ZetLogboekMsgAan();
                            break;
                        default: msg = string.Format(ProjectResources.TRA0020, fouten, titel);
                            _structuurStatusFout.ZetLogboekMsgAan();
                            break;
                    }
                }
                #endregion LogboekMelding
                // The summary is shown only when the log-book message flag is on.
                if (_structuurStatusFout.IsLogboekMsgAan())
                {
                    ToonMeldingStr(msg);
                }
            }
            // The panel is refreshed when the caller asked for it or when any error was found.
            if (verversen || aantalStructuurFouten > 0) { _Begroting.Verversen(true, false); }
        }
        catch (Exception exc)
        {
            // Every failure in the run is logged and reported through the client's menu error
            // message, and the refresh above is skipped.
            _logger.LogError(exc, "{Titel begroting}: {melding}", exc.Message, _Begroting._Titel);
            _client.ToonMenuExceptionMelding(sender, exc);
            return;
        }
    } // private void CmControlerenClick(object sender, bool verversen, bool reparerenMode)

    /// <summary>
    /// Moves the selected files from a source list into a folder the user picks, starting from
    /// doelMap, then refreshes the panel once if anything moved.
    /// </summary>
    private void CmVerplaatsNaarClick(BBl_Brink.IBegrotingenLijst bronBestandenLijst, BucBeheerBestanden beheerBestanden, string doelMap)
    {
        try
        {
            var lv = beheerBestanden._ListView;
            var verversen = false;
            DialogResult cmrp = DialogResult.No;
            // KiesMap can change doelMap through ref; any result other than OK moves nothing.
            if (BucDirTree.KiesMap(ProjectResources.TRKies_map, ref doelMap) == DialogResult.OK)
            {
                using (new BZandloper())
                {
                    // Each item's Tag indexes the source list, which gives the file location to
                    // paste.
                    foreach (UltraListViewItem item in lv.SelectedItems)
                    {
                        var index = (int)item.Tag;
                        var begrotingFile = bronBestandenLijst.Locatie(index);
                        var pad = System.IO.Path.Combine(doelMap, System.IO.Path.GetFileName(begrotingFile));
                        // cmrp is passed by ref and kept across items, so an answer given in one
                        // paste prompt reaches the next paste.
                        beheerBestanden._TreeDir.PlakInNode(begrotingFile, doelMap, false, ref cmrp, ref verversen);
                        // A Cancel answer stops the remaining items; files already moved stay
                        // moved.
                        if (cmrp == DialogResult.Cancel) { break; }
                    }

                    if (verversen) { beheerBestanden.Verversen(true, false); }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            _client.ToonMenuExceptionMelding("CmVerplaatsNaarClick", ex);
        }
    } // private void CmVerplaatsNaarClick()

    /// <summary>
    /// Opens the active budget: it checks folder rights with a warning, optionally remembers the
    /// folder, converts the file to the default database type when needed, then opens it for
    /// editing.
    /// </summary>
    private void CmOpenBegrotingClick(object sender, EventArgs e)
    {
        if (_Begroting == null || !IsGeautoriseerd(_Begroting._Directory, EMapContext.Begroting, true)) { return; }
        var item = _Begroting._ListView.ActiveItem;
        if (item == null) { return; }
        int index = (int)item.Tag;
        var begrotingDb = _BegrotingenLijst.GeefBegrotingDb(index);
        if (begrotingDb == null) { return; }

        // Read before opening, so the list is refreshed afterwards when the entry was outdated at
        // the time of the click.
        var isVerouderd = begrotingDb._Verouderd;

        // When the history setting is on, the budget's folder is registered as the start path
        // under "BgrPad".
        if (_lanraVan.HistorieBegrotingReferentieDirSave.Value.GetValueOrDefault())
        {
            var path = _fileUtilities.GeefMapNaam(begrotingDb.GeefLocatie(), ConfiguratieHelper.IsSqlServerDatabase);
            _client.RegistreerStartPad("BgrPad", path);
        }

        // The concrete type of the entry is compared with the type the default database expects.
        if (begrotingDb.GetType() != ConfiguratieHelper.DefaultDatabaseType.AsBegrotingType())
        {
            // Begroting moet worden omgezet naar sqlserver
            begrotingDb = OpenBestandService.ConvertToDatabaseTypeDefault(begrotingDb, _logger);

            // A null conversion result means no budget is opened.
            if (begrotingDb is null)
            {
                return;
            }

            // The list entry is replaced, so later clicks on the same row use the converted
            // budget.
            _BegrotingenLijst.Replace(index, begrotingDb);
        }

        // OpenTradBegroting can replace begrotingDb through ref; the client then handles the open
        // arguments for that final object.
        _openBestandService.OpenTradBegroting(ref begrotingDb, BGridChild.EBestandMode.Normaal, true);
        _client.HandleOpenenEventArgs(begrotingDb, e as OpenenEventArgs);

        if (isVerouderd)
        {
            _BegrotingenLijst.Verversen();
        }
    } // private void CmOpenBegrotingClick(object sender, EventArgs e)

    /// <summary>
    /// Opens the active reference budget read-only. The same conversion rule applies, and an access
    /// error during conversion shows a warning and stops.
    /// </summary>
    private void CmOpenReferentieClick(object sender, EventArgs e)
    {
        if (_Referentie == null || !IsGeautoriseerd(_Referentie._Directory, EMapContext.Referentie, true)) { return; }
        var item = _Referentie._ListView.ActiveItem;
        if (item == null) { return; }
        int index = (int)item.Tag;
        var referentieDb = m_ReferentiesLijst.GeefBegrotingDb(index);
        if (referentieDb == null) { return; }
        if (_lanraVan.HistorieBegrotingReferentieDirSave.Value.GetValueOrDefault())
        {
            var path = _fileUtilities.GeefMapNaam(referentieDb.GeefLocatie(), ConfiguratieHelper.IsSqlServerDatabase);
            _client.RegistreerStartPad("RefPad", path);
        }

        if (referentieDb.GetType() != ConfiguratieHelper.DefaultDatabaseType.AsBegrotingType())
        {
            try
            {
                // Begroting moet worden omgezet naar sqlserver
                referentieDb = referentieDb.ConvertToDatabaseType(ConfiguratieHelper.DefaultDatabaseType);
                m_ReferentiesLijst.Replace(index, referentieDb);
            }
            catch (UnauthorizedAccessException uaex)
            {
                // Only access errors are caught here; any other conversion error reaches the
                // caller.
                _logger.LogWarning(uaex, "Error in converting xtbf to xtb");
                MessageBox.Show(ProjectResources.BRA013,
                    ProjectResources.ConversionHeader,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // Normal mode combined with read-only, so the reference opens without editing.
        _openBestandService.OpenTradBegroting(ref referentieDb, BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.AlleenLezen, true);
        _client.HandleOpenenEventArgs(referentieDb, e as OpenenEventArgs);
    } // private void CmOpenReferentieClick(object sender, EventArgs e)

    /// <summary>
    /// Opens the active base budget read-only. There is no start-path registration and no open
    /// arguments, and conversion errors are not caught.
    /// </summary>
    private void CmOpenBasisClick()
    {
        if (_Basis == null || !IsGeautoriseerd(_Basis._Directory, EMapContext.Basis, true)) { return; }
        var item = _Basis._ListView.ActiveItem;
        if (item == null) { return; }
        int index = (int)item.Tag;
        var begrotingDb = m_BasisLijst.GeefBegrotingDb(index);
        if (begrotingDb == null) { return; }

        if (begrotingDb.GetType() != ConfiguratieHelper.DefaultDatabaseType.AsBegrotingType())
        {
            // Begroting moet worden omgezet naar sqlserver
            begrotingDb = begrotingDb.ConvertToDatabaseType(ConfiguratieHelper.DefaultDatabaseType);
            m_BasisLijst.Replace(index, begrotingDb);
        }

        _openBestandService.OpenTradBegroting(ref begrotingDb, BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.AlleenLezen, true);
    } // private void CmOpenBasisClick()
    /// <summary>
    /// Project opening is left to the project panel.
    /// </summary>
    private void CmOpenProjectClick(object sender)
    {
        _BucProjecten.CmPrjOpenenClick(sender);
    } // private void CmOpenProjectClick(object sender)

    /// <summary>
    /// Shared menu dispatcher. The active panel chooses the list and the folder-rights check; the
    /// button key chooses the action. Map1 and Map2 always mean the two other budget stores.
    /// </summary>
    private void CmMenuClick(object sender)
    {
        var button = (ButtonTool)sender;
        string k;
        if (_ActieveLijst == _Begroting)
        {
            // The rights check here passes false, so a refusal returns without a message.
            if (!IsGeautoriseerd(_BegrotingenLijst.Directory, EMapContext.Begroting, false)) { return; }
            k = button.Key;
            switch (k)
            {
                case "Bestand Openen": CmOpenBegrotingClick(sender, null); break;
                case "Bestand Vrijgeven": CmVrijgevenClick(sender); break;
                case "Bestand Controleren": CmControlerenClick(sender); break;
                case "Bestand Repareren": CmReparerenClick(sender); break;
                // From budgets, Map1 is the reference folder and Map2 the base folder.
                case "Bestand Verplaatsen Map1": CmVerplaatsNaarClick(_BegrotingenLijst, _Begroting,
                      _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen) ?? string.Empty);
                    break;
                case "Bestand Verplaatsen Map2": CmVerplaatsNaarClick(_BegrotingenLijst, _Begroting,
                      _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen) ?? string.Empty);
                    break;
                // MapControle and MapExporteren act only when the panel's folder tree holds the
                // focus.
                case "Bestand Structuur Controleren": MapControle(_Begroting._TreeDir); break;
                // After conversion the panel is redrawn from the list, whose converted entries
                // were replaced in place.
                case "Bestand Converteren":
                    ConvertFiles(_BegrotingenLijst, _Begroting);
                    _Begroting.ToonBestanden();
                    break;
                // Folder conversion changes files on disk, so the list is rebuilt before it is
                // shown.
                case "Folder Converteren":
                    ConvertFolder(_BegrotingenLijst.Directory);
                    _BegrotingenLijst.Verversen();
                    _Begroting.ToonBestanden();
                    break;
                case "Bestand Structuur Map Exporteren": MapExporteren(_Begroting._TreeDir); break;
            }
        }
        else if (_ActieveLijst == _Referentie)
        {
            var bestandenLijst = m_ReferentiesLijst;
            // The reference rights check uses the reference context only for the open-as-reference
            // button; every other button is checked against the budget context.
            EMapContext mapContext = (k = button.Key) == "Bestand Openen als referentie" ?
                                           EMapContext.Referentie : EMapContext.Begroting;
            if (!IsGeautoriseerd(bestandenLijst.Directory, mapContext, false)) { return; }
            k = button.Key;
            switch (k)
            {
                case "Bestand Openen als referentie": CmOpenReferentieClick(sender, null); break;
                case "Bestand Verplaatsen Map1":
                    CmVerplaatsNaarClick(m_ReferentiesLijst, _Referentie,
                          _lanraVan.GetLocation(ApplicationLocation.Begrotingen) ?? string.Empty);
                    break;
                case "Bestand Verplaatsen Map2":
                    CmVerplaatsNaarClick(m_ReferentiesLijst, _Referentie,
                          _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen) ?? string.Empty);
                    break;
                case "Bestand Structuur Controleren": MapControle(_Referentie._TreeDir); break;
                case "Bestand Converteren":
                    ConvertFiles(m_ReferentiesLijst, _Referentie);
                    _Referentie.ToonBestanden();
                    break;
                case "Folder Converteren":
                    ConvertFolder(m_ReferentiesLijst.Directory);
                    m_ReferentiesLijst.Verversen();
                    _Referentie.ToonBestanden();
                    break;
                case "Bestand Structuur Map Exporteren": MapExporteren(_Referentie._TreeDir); break;
            }
        }
        else if (_ActieveLijst == _Basis)
        {
            // Base-budget buttons are all checked against the budget context.
            if (!IsGeautoriseerd(m_BasisLijst.Directory, EMapContext.Begroting, false)) { return; }
            k = button.Key;
            switch (k)
            {
                case "Bestand Openen als referentie": CmOpenBasisClick(); break;
                case "Bestand Verplaatsen Map1":
                    CmVerplaatsNaarClick(m_BasisLijst, _Basis,
                          _lanraVan.GetLocation(ApplicationLocation.Begrotingen) ?? string.Empty);
                    break;
                case "Bestand Verplaatsen Map2":
                    CmVerplaatsNaarClick(m_BasisLijst, _Basis,
                          _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen) ?? string.Empty);
                    break;
                case "Bestand Structuur Controleren": MapControle(_Basis._TreeDir); break;
                case "Bestand Converteren":
                    ConvertFiles(m_BasisLijst, _Basis);
                    _Basis.ToonBestanden();
                    break;
                case "Folder Converteren":
                    ConvertFolder(m_BasisLijst.Directory);
                    m_BasisLijst.Verversen();
                    _Basis.ToonBestanden();
                    break;
                case "Bestand Structuur Map Exporteren": MapExporteren(_Basis._TreeDir); break;
            }
        }
        else if (_ActieveLijst == _BucProjecten)
        {
            // Project buttons are checked with a warning; the rename and delete keys do nothing
            // here.
            if (!IsGeautoriseerd(_BucProjecten._Directory, EMapContext.Project, true)) { return; }
            k = button.Key;
            switch (k)
            {
                case "Bestand Openen": CmOpenProjectClick(sender); break;
                case "Bestand Structuur Hernoemen": break;
                case CMNU_BESTAND_VERWIJDEREN: break;
            }
        }
    }

    /// <summary>
    /// Converts every "*.xtbf" file under the folder and its subfolders to the file-based format,
    /// with a progress dialog. Files that fail are written to the log book, and one message follows
    /// at the end.
    /// </summary>
    private void ConvertFolder(string folder)
    {
        using IProgressBarDialog pbDialog = DependencyConfiguration.IoC.Resolve<IProgressBarDialog>();
        // The file list is taken before the dialog opens; it also sets the progress maximum.
        var files = Directory.GetFiles(folder, "*.xtbf", SearchOption.AllDirectories);
        pbDialog.Maximum = files.Length;
        var actionNecessary = false;
        try
        {
            // Openen Progressbardialog (MDI-child vormend)
            pbDialog.ShowProgressBar(ProjectResources.ConversionHeader);

            // The factory is resolved for the Xtbf type, because the source files are in that
            // format.
            var databaseFactory = DependencyConfiguration.IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.Xtbf);
            int stap = 0;
            foreach (var file in files)
            {
                // DoEvents keeps the progress dialog painted during this synchronous loop.
                pbDialog.Label = Path.GetFileName(file);
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    pbDialog.UpdateStep(++stap);
                    BDb begroting = new BegrotingFoxPro((IBrinkDatabaseFoxPro)databaseFactory.CreateBrinkDatabase(file, true));
                    begroting.ConvertToDatabaseType(BrinkDatabaseType.FileBased);
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (UnauthorizedAccessException)
                {
                    // An access error is rethrown so it leaves the loop and reaches the outer
                    // handler, which ends the whole run with one warning.
                    throw;
                }
                catch (Exception dbEx)
                {
                    // Other errors are recorded per file and the loop goes on with the next file.
                    _logger.LogWarning(dbEx, "Error in converting {File} to xtb", file);
                    // Builds the path relative to the folder. Example: folder "C:\Data" has length
                    // 7 and no trailing backslash, so the cut starts at 8 and "C:\Data\sub\a.xtbf"
                    // becomes "sub\a.xtbf".
                    int fromchar = folder.Length;
                    if (!folder.EndsWith('\\'))
                    {
                        fromchar++;
                    }
                    _logboek.Toevoegen(Path.GetFileNameWithoutExtension(file),
                        string.Format(ProjectResources.BestandConverteertNiet, file.Substring(fromchar, file.Length - fromchar)));
                    actionNecessary = true;
                }
            }
        }
        catch (UnauthorizedAccessException uaex)
        {
            _logger.LogWarning(uaex, "Error in converting xtbf to xtb");
            MessageBox.Show(ProjectResources.BRA013,
                            ProjectResources.ConversionHeader,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        finally
        {
            // Sluiten Progressbardialog
            pbDialog.CloseProgressBar();
        }
        // The message comes after the dialog is closed in finally, and only when at least one file
        // failed.
        if (actionNecessary)
        {
            ToonMeldingStr(ProjectResources.BRA009);
        }
    }

    /// <summary>
    /// Converts the selected entries that are FoxPro budgets to the default database type,
    /// replacing each list entry whose conversion returns a result.
    /// </summary>
    private void ConvertFiles(BegrotingenLijst begrotingenLijst, BucBeheerBestanden bucBeheerBestanden)
    {
        using IProgressBarDialog pbDialog = DependencyConfiguration.IoC.Resolve<IProgressBarDialog>();
        // The maximum counts every selected row, including rows that are not converted.
        pbDialog.Maximum = bucBeheerBestanden._ListView.SelectedItems.Count;
        int stap = 0;
        try
        {
            // Openen Progressbardialog (MDI-child vormend)
            pbDialog.ShowProgressBar(ProjectResources.ConversionHeader);
            // The loop walks a copy of the selection rather than the live collection while list
            // entries are replaced.
            foreach (UltraListViewItem item in bucBeheerBestanden._ListView.SelectedItems.ToList())
            {
                pbDialog.Label = item.Text;
                System.Windows.Forms.Application.DoEvents();
                int tableIndex = (int)item.Tag;

                IBegrotingDb begrotingDb = begrotingenLijst.GeefBegrotingDb(tableIndex);
                // Entries that are not FoxPro budgets are skipped but still advance the progress.
                if (begrotingDb is BegrotingFoxPro foxpro)
                {
                    var converted = OpenBestandService.ConvertToDatabaseTypeDefault(foxpro, _logger);
                    // A null result leaves the original entry in the list.
                    if (converted is not null)
                    {
                        begrotingenLijst.Replace(tableIndex, converted);
                    }
                }
                pbDialog.UpdateStep(++stap);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        catch (UnauthorizedAccessException uaex)
        {
            _logger.LogWarning(uaex, "Error in converting xtbf to xtb");
            MessageBox.Show(ProjectResources.BRA013,
                            ProjectResources.ConversionHeader,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        finally
        {
            // Sluiten Progressbardialog
            pbDialog.CloseProgressBar();
        }
    } // private void ConvertFiles(BegrotingenLijst begrotingenLijst, BucBeheerBestanden bucBeheerBestanden)

    /// <summary>
    /// Opens the folder-check dialog only when the tree's active control has focus, so a click made
    /// while another control has focus does nothing.
    /// </summary>
    private void MapControle(BucDirTree dirTree)
    {
        if (dirTree?.ActiveControl == null || !dirTree.ActiveControl.ContainsFocus) { return; }
        using (var dlg = new MapControleDlg(dirTree))
        {
            dlg.ShowDialog(this);
        }
    }

    /// <summary>
    /// Same focus rule, for the server folder export dialog.
    /// </summary>
    private void MapExporteren(BucDirTree dirTree)
    {
        if (dirTree?.ActiveControl == null || !dirTree.ActiveControl.ContainsFocus) { return; }
        using (var dlg = new ServerMapExporterenDlg(dirTree))
        {
            dlg.ShowDialog(this);
        }
    }

    /// <summary>
    /// Default action, such as a double-click, for a panel: the sender decides which open routine
    /// runs, and other senders are ignored.
    /// </summary>
    public void DefaultActie(object sender, EventArgs e)
    {
        if (sender == _Begroting) { CmOpenBegrotingClick(sender, e); }
        else if (sender == _Referentie) { CmOpenReferentieClick(sender, e); }
        else if (sender == _Basis) { CmOpenBasisClick(); }
        else if (sender == _BucProjecten) { CmOpenProjectClick(sender); }
    } // public void DefaultActie(object sender, EventArgs e)

    /// <summary>
    /// Asks the folder service for the default database type whether the current user has rights on
    /// the path in the given context; the message is shown only when waarschuwing is true.
    /// </summary>
    bool IsGeautoriseerd(string pad, EMapContext mapContext, bool waarschuwing)
    {
        bool isGeautoriseerd = true;
        var map = DependencyConfiguration.IoC.Resolve<IMap>
                (ConfiguratieHelper.DefaultDatabaseType);
        if (!map.IsGebruikerGeautoriseerdVoorMap(pad, mapContext))
        {
            isGeautoriseerd = false;
            if (waarschuwing)
                ToonMeldingStr(ProjectResources.TRA0031);
        }
        return isGeautoriseerd;
    }

    /// <summary>
    /// Reports whether the current user is an application administrator according to the provider.
    /// </summary>
    bool IsApplicatiebeheerder()
    {
        return _brinkSwbProvider.IsApplicatiebeheerder;
    }

    /// <summary>
    /// Releases the active budget when it is locked. Depending on the open status and the user's
    /// role, it either refuses with a message or asks for confirmation and releases the budget.
    /// </summary>
    private void CmVrijgevenClick(object sender)
    {

        bool IsHuidigeGebruikerApplicatiebeheerder()
        {
            return _brinkSwbProvider.IsApplicatiebeheerder;
        }

        try
        {
            if (_Begroting._ListView.ActiveItem == null) { return; }
            using (new BZandloper())
            {
                var index = (int)_Begroting._ListView.ActiveItem.Tag;
                var begrotingDb = _BegrotingenLijst.GeefBegrotingDb(index);
                if (begrotingDb == null) { return; }
                BDb.EOpenBegrotingStatus openReply;

                // The backup flag is false here, unlike the list callback, and the holder's user
                // name is kept for the messages.
                openReply = GeefBegrotingOpenStatus(begrotingDb, false, out string clientGebruiker);
                if (openReply == BDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers)
                {// niets te vrijgeven
                    return;
                }

                // "?" is the holder name that selects the unknown-holder wording.
                bool clientGebruikerIsOnbekend = clientGebruiker == "?";
                string meldingVanVrijgevenNietMogelijk = string.Empty;
                string meldingVanVrijgevenDoorApplicatiebeheerder = string.Empty;
                switch (openReply)
                {
                    // A budget allocated by a process can be released only by an application
                    // administrator; other users get a refusal naming the holder, or the
                    // unknown-holder wording.
                    case BDb.EOpenBegrotingStatus.GealloceerdDoorIxtavoProces:
                        {
                            if (IsHuidigeGebruikerApplicatiebeheerder())
                            {
                                meldingVanVrijgevenDoorApplicatiebeheerder
                                    = string.Format(ProjectResources.VrijgevenDoorApplicatiebeheerder, begrotingDb._Begroting?._Naam, clientGebruiker);
                            }
                            else
                            {
                                meldingVanVrijgevenNietMogelijk
                                    = string.Format(clientGebruikerIsOnbekend
                                                    ? ProjectResources.VrijgevenNietMogelijk
                                                    : ProjectResources.TRE718
                                                    , begrotingDb._Begroting?._Naam, clientGebruiker);
                            }
                            break;
                        }
                    // Opened in this client's own window: release is never offered.
                    case BDb.EOpenBegrotingStatus.GeopendDoorAndereProcesHost:
                        {
                            meldingVanVrijgevenNietMogelijk
                                = string.Format(ProjectResources.TRE719, begrotingDb._Begroting?._Naam);
                            break;
                        }
                    // Allocated but unused: anyone is asked whether to release it.
                    case BDb.EOpenBegrotingStatus.GealloceerdMaarNietGebruikt:
                        {
                            meldingVanVrijgevenDoorApplicatiebeheerder
                                = string.Format(ProjectResources.TRE7110, begrotingDb._Begroting?._Naam);
                            break;
                        }
                }

                // A refusal message ends the method after showing it.
                if (!string.IsNullOrEmpty(meldingVanVrijgevenNietMogelijk))
                {// begroting kan niet worden vrijgegeven, doe niets
                    ToonMeldingStr(meldingVanVrijgevenNietMogelijk);
                    return;
                }

                // Statuses that set neither message fall through and do nothing.
                if (!string.IsNullOrEmpty(meldingVanVrijgevenDoorApplicatiebeheerder))
                {
                    // begroting kan door applicatiebeheerder worden vrijgegeven, dit vragen
                    var antwoord = MessageBox.Show(meldingVanVrijgevenDoorApplicatiebeheerder,
                                             ProjectResources.TRE7111,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                             MessageBoxDefaultButton.Button2);
                    // The dialog defaults to No, so only an explicit Yes goes on.
                    if(antwoord != DialogResult.Yes) { return; }
                    // The asynchronous release is run synchronously, and the panel is refreshed
                    // only when it reports success.
                    if (_asyncHelper.RunSync(begrotingDb.Vrijgeven))
                    {
                        _Begroting.Verversen(true, false);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            _client.ToonMenuExceptionMelding(sender, ex);
            return;
        }
    }

    #region Event Handlers
    /// <summary>
    /// Check-only run: the result is always refreshed and nothing is repaired.
    /// </summary>
    private void CmControlerenClick(object sender)
    {
        MenuItemLoggen("cm_Controleren_Click");
        CmControlerenClick(sender, true, false);
    }

    /// <summary>
    /// Repair run: the same routine with corrections and saving turned on.
    /// </summary>
    private void CmReparerenClick(object sender)
    {
        MenuItemLoggen("cm_Repareren_Click");
        CmControlerenClick(sender, true, true);
    }

    /// <summary>
    /// Target of _Evhandler; every panel button ends up in CmMenuClick.
    /// </summary>
    private void cm_Menu_Click(object sender, EventArgs e)
    {
        CmMenuClick(sender);
    }

    #endregion EventHandlers

    #region Component Designer generated code
    /// <summary>
    /// Designer setup: loads the icon list from the resource stream, names both image slots, and
    /// sets the default size of 592 by 424.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new ComponentResourceManager(typeof(BucBeheerWeergave));
        il_FileTypes = new ImageList(components);
        SuspendLayout();
        // 
        // il_FileTypes
        // 
        il_FileTypes.ImageStream = (ImageListStreamer)resources.GetObject("il_FileTypes.ImageStream");
        il_FileTypes.TransparentColor = Color.Transparent;
        il_FileTypes.Images.SetKeyName(0, "Ixtavo-Trad-document 16x16.png");
        il_FileTypes.Images.SetKeyName(1, "Ixtavo-Trad-document 16x16.png");
        // 
        // BucBeheerWeergave
        // 
        Name = "BucBeheerWeergave";
        Size = new Size(592, 424);
        ResumeLayout(false);
    }
    #endregion
}
