/*
 * Turns ribbon menus, contextual tabs and a few toolbar items on or off for the budget grid that
 * currently has focus. A requested subject and on/off flag go through EnableEnDisableMenukeuzes,
 * which maps the subject to a view key and passes it to ActiveerMenukeuzesIndienNodig. That method
 * builds a GridMenuContext from the request and the open budget, and calls SetMenuFuncties only
 * when the context differs from the one last applied. LaatstGebruiktGrid holds that last context,
 * and Forceren clears it so the next request is applied in full.
 */
using System;
using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting;

public class ActiveerMenukeuzes : IActiveerMenukeuzes
{
    /// <summary>
    /// These dependencies are resolved from the IoC container when the object is constructed, so
    /// the container must be configured before any instance is created.
    /// </summary>
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly IZetMenuAanUit _zetMenuAanUit = IoC.Resolve<IZetMenuAanUit>();
    private readonly IActieveBegrotingContext _actieveBegrotingContext = IoC.Resolve<IActieveBegrotingContext>();
    /// <summary>
    /// Holds the context whose menus were applied last, so a repeated identical request can skip
    /// the ribbon work.
    /// </summary>
    public class LaatstGebruiktGrid
    {
        private GridMenuContext? m_GridMenuContext;

        public void StelGebruikteGridIn(GridMenuContext gridMenuContext)
        {
            m_GridMenuContext = gridMenuContext;
        }

        public bool BepaalofDezeMenukeuzesAlIngesteldWaren(GridMenuContext gridMenuContext)
        {
            // The field is null on the first call and after Reset, so that request always counts
            // as new.
            return m_GridMenuContext != null && GridMenuContext.AanElkaarGelijk(m_GridMenuContext, gridMenuContext);
        }

        internal void Reset()
        {
            m_GridMenuContext = null;
        }
    }

    public class GridMenuContext
    {
        public BTradRefChild.EWeergave Weergave { get; set; }
        public EViewKey ViewKey { get; set; }
        public bool Aan { get; set; }
        public Type ClassType { get; set; }
        public bool AlleenLezen { get; set; }
        public EBgrTpe BgrType { get; set; }
        /// <summary>
        /// Contexts are equal only when all six properties match, so a change in AlleenLezen alone
        /// still makes the menus be set again. Both arguments must be non-null.
        /// </summary>
        public static bool AanElkaarGelijk(
            GridMenuContext gridMenuContextOud,
            GridMenuContext gridMenuContextNieuw)
        {
            return gridMenuContextOud.Aan == gridMenuContextNieuw.Aan &&
                   gridMenuContextOud.AlleenLezen == gridMenuContextNieuw.AlleenLezen &&
                   gridMenuContextOud.BgrType == gridMenuContextNieuw.BgrType &&
                   gridMenuContextOud.ClassType == gridMenuContextNieuw.ClassType &&
                   gridMenuContextOud.Weergave == gridMenuContextNieuw.Weergave &&
                   gridMenuContextOud.ViewKey == gridMenuContextNieuw.ViewKey;
        }
    }
    private readonly LaatstGebruiktGrid _laatsteGebruikteGrid = new LaatstGebruiktGrid();

    public ActiveerMenukeuzes()
    {
    }

    public void Initialiseer()
    {
        _zetMenuAanUit.Initialiseren();
    }

    /// <summary>
    /// Only switching on is handled: with aan false the method returns and no menus change.
    /// Otherwise the view key is first mapped to its EWeergave.
    /// </summary>
    public void ZetMenuKeuzes(EViewKey bgrCtrl, bool aan, Type classType)
    {
        if (!aan)
        {
            return;
        }
        BTradRefChild.EWeergave onderwerp = BTradRefChild.GeefWeergave(bgrCtrl);
        EnableEnDisableMenukeuzes(onderwerp, true, classType);
    }

    /// <summary>
    /// Unlike ZetMenuKeuzes, aan is passed on unchanged, so false can reach SetMenuFuncties.
    /// </summary>
    public void ZetContextMenufuncties(BTradRefChild.EWeergave onderwerp, bool aan, Type classType)
    {
        EnableEnDisableMenukeuzes(onderwerp, aan, classType);
    }

    /// <summary>
    /// After the cache is cleared, the next request applies its menus even if its context has not
    /// changed.
    /// </summary>
    public void Forceren()
    {
        _laatsteGebruikteGrid.Reset();
    }

    private void EnableEnDisableMenukeuzes(BTradRefChild.EWeergave onderwerp, bool aan, Type classType)
    {
        var tradRefActief = _actieveBegrotingContext.TradRefChild;
        // A grid of a window that is still loading can get the focus before its window is
        // registered; the window's own Enter sets the menus.
        if (tradRefActief is null)
        {
            return;
        }
        // Klassiek maps to FilterCalculatie when the budget control exists and shows a filter
        // view, and to KlassiekGrid otherwise. Onbekend maps to Geen. A value with no case sets no
        // menus but still reaches the toolbar step.
        switch (onderwerp)
        {
            case BTradRefChild.EWeergave.Klassiek:
                if (tradRefActief._UcBegroting is { } && tradRefActief._UcBegroting.IsFilterView())
                {
                    ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.FilterCalculatie, aan, classType);
                }
                else
                {
                    ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.KlassiekGrid, aan, classType);
                }
                break;
            case BTradRefChild.EWeergave.Middel:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.MiddelenCalculatiePrijs, aan, classType);
                break;
            case BTradRefChild.EWeergave.Begrotingblad:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.Begrotingblad, aan, classType);
                break;
            case BTradRefChild.EWeergave.Uurloon:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.Uurloon, aan, classType);
                break;
            case BTradRefChild.EWeergave.MeetstaatBeheer:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.MeetstaatBeheer, aan, classType);
                break;
            case BTradRefChild.EWeergave.ModelBeheer:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.ModelBeheer, aan, classType);
                break;
            case BTradRefChild.EWeergave.MeetstaatView:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.Meetstaat, aan, classType);
                break;
            case BTradRefChild.EWeergave.Onbekend:
                ActiveerMenukeuzesIndienNodig(onderwerp, EViewKey.Geen, aan, classType);
                break;
        }
        // This step runs even when the menus were skipped as unchanged or no budget UI was open.
        StelToolBarsInBijDemoversie(onderwerp);
    }

    private void StelToolBarsInBijDemoversie(BTradRefChild.EWeergave onderwerp)
    {
        var tradRefActief = _actieveBegrotingContext.TradRefChild;
        // The four items are enabled only when _applicatie.Demo is false and a subject is known.
        // For example, Demo false with subject Middel gives enabled true, and subject Onbekend
        // always gives false.
        bool demoVersie = !_applicatie.Demo;
        bool onderwerpGeselecteerd = onderwerp != BTradRefChild.EWeergave.Onbekend;
        bool enabled = demoVersie && onderwerpGeselecteerd;

        // Each item is written only when its state differs from the target.
        if (tradRefActief.cm_BstAfdBegroting.SharedProps.Enabled != enabled)
        {
            tradRefActief.cm_BstAfdBegroting.SharedProps.Enabled = enabled;
        }
        if (tradRefActief.cm_BstOpaNieuweBegroting.SharedProps.Enabled != enabled)
        {
            tradRefActief.cm_BstOpaNieuweBegroting.SharedProps.Enabled = enabled;
        }
        if (tradRefActief.cm_BstOpaWerkbegroting.SharedProps.Enabled != enabled)
        {
            tradRefActief.cm_BstOpaWerkbegroting.SharedProps.Enabled = enabled;
        }
        if (tradRefActief.cm_BstOpaBrutoBegroting.SharedProps.Enabled != enabled)
        {
            tradRefActief.cm_BstOpaBrutoBegroting.SharedProps.Enabled = enabled;
        }
    }

    private void ActiveerMenukeuzesIndienNodig(
        BTradRefChild.EWeergave onderwerp, 
        EViewKey viewKey, 
        bool aan,
        Type classType)
    {
        var begrotingUi = _actieveBegrotingContext.BegrotingUi;
        // With no open budget UI nothing is set and the cached context stays as it was.
        if (begrotingUi is null)
        {
            return;
        }
        EBgrTpe bgrType = begrotingUi._Begroting._Tpe;
        bool alleenLezen = begrotingUi._AlleenLezen;

        var gridMenuContext = new GridMenuContext
        {
            Aan = aan,
            AlleenLezen = alleenLezen,
            ViewKey = viewKey,
            BgrType = bgrType,
            ClassType = classType,
            Weergave = onderwerp,
        };
        // A context identical to the last one applied is ignored.
        if (_laatsteGebruikteGrid.BepaalofDezeMenukeuzesAlIngesteldWaren(gridMenuContext))
        {
            return;
        }
        SetMenuFuncties(viewKey, aan);
        // The context is stored only after its menus have been applied.
        _laatsteGebruikteGrid.StelGebruikteGridIn(gridMenuContext);
    }

    public void SetMenuFuncties(EViewKey gridtype, bool wordtActief)
    {
        // On activation, all ribbon items are turned on and the menu state is reset before the
        // view-specific switches are applied. On deactivation these steps are skipped.
        if (wordtActief == true)
        {
            _client.ZetAlleRibbonItemsAan();
            _zetMenuAanUit.Initialiseren();
            _zetMenuAanUit.MenuAanUitZetten(gridtype, wordtActief);
        }

        // Both contextual groups are switched off first, so at most one stays visible. For
        // example, Meetstaat with true ends with Meten on and Staart off, while any other view, or
        // false, leaves both off.
        _zetMenuAanUit.ZetContextueleTabsAanUit("ContextualTabGroupStaart",false );
        _zetMenuAanUit.ZetContextueleTabsAanUit("ContextualTabGroupMeten",false );

        switch (gridtype)
        {
            case EViewKey.Begrotingblad:
                _zetMenuAanUit.ZetContextueleTabsAanUit("ContextualTabGroupStaart",wordtActief );
                break;
            case EViewKey.Meetstaat:
                _zetMenuAanUit.ZetContextueleTabsAanUit("ContextualTabGroupMeten", wordtActief);
                break;
        }

        // Formatting authorisation is applied last, for both true and false.
        _client.ZetOpmaakAutorisatie(gridtype, wordtActief);
    }
}
