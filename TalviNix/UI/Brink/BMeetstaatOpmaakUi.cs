using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;

using TalviNix.UI;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink;

/// <summary>
/// 'Business' and 'User interface' related methods to handle Opmaak (layout, design) of Meetstaat
/// </summary>
public class BMeetstaatOpmaakUi : IOpmaakUi
{

    #region Private declarations
    private readonly ILogger<BMeetstaatOpmaakUi> _logger = DependencyConfiguration.IoC.ResolveLogger<BMeetstaatOpmaakUi>();

    /// <summary>
    /// Id the standard layout gets; _Opmaak, _IsStandaardOpmaak and KopieerOpmaakSjabloon treat
    /// m_Id equal to this as "use m_StandaardSjabloon".
    /// </summary>
    private const int c_IdStandaardOpmaak = -1;
    private IMeetstaatModel m_Model;
    private readonly IMeetstaatModelVzl m_MeetstaatModelVzl;
    private BOpmaakSjabloon m_StandaardSjabloon;
    /// <summary>
    /// Id of the active layout: above zero a stored template looked up through ZoekSjabloon, equal
    /// to c_IdStandaardOpmaak the generated standard one. Set by both Inlezen overloads and by
    /// Opslaan.
    /// </summary>
    private int m_Id;

    /// <summary>
    /// Retrieve the .Model, e.g. for unit testing
    /// </summary>
    public IMeetstaatModel _MeetstaatModel {
        get { return m_Model; }
    }

    #endregion Private declarations

    #region Ctor.

    /// <summary>
    /// IMeetstaatOpmaakUi constructor
    /// </summary>
    public BMeetstaatOpmaakUi(IMeetstaatModel model, IMeetstaatModelVzl meetstaatModelVzl)
    {
        m_Model = model;
        m_MeetstaatModelVzl = meetstaatModelVzl;
    }
    #endregion Ctor.

    /// <summary>
    /// Linear search over the model's templates; returns null when the list is null or no template
    /// has this id.
    /// </summary>
    private BOpmaakSjabloon ZoekSjabloon(int id) {
        IList<BOpmaakSjabloon>? sjablonen = m_Model._OpmaakSjablonen;
        if (sjablonen != null) {
            foreach (var sjabloon in sjablonen) {
                if (sjabloon.Id == id) {
                    return sjabloon;
                }
            }  
        }
        return null;
    }

    // Generate the standard layout
    public BOpmaakSjabloon MaakStandaardSjabloon(BMeetstaat tabel, string opmaakNaam){
        // Builds a fresh template from the model's default layout and names both the template and
        // its layout after opmaakNaam.
        BOpmaakSjabloon sjabloon = new BOpmaakSjabloon(opmaakNaam, tabel.TabelSoort(), tabel.TabelNaam(), true) {Omschrijving = ""};

        BTabelOpmaak opmaak = m_Model.GeefStandaardModelOpmaak();
        opmaak._Naam = opmaakNaam;
        sjabloon.Opmaak = opmaak;

        if (m_Model._TabelModel != null) {
            // Default opmaak for model
            opmaak.ModelEigenschappenToevoegen(m_Model._TabelModel, true);
        }

        return sjabloon;
    }

    #region IOpmaakUI interface

    public BTabelOpmaak _Opmaak {
        get {
            // Positive ids come from stored templates; any other value except the standard id
            // yields null.
            if (m_Id > 0) {
                // Opmaak based on model template
                BOpmaakSjabloon? sjabloon = ZoekSjabloon(m_Id);
                if (sjabloon != null) {
                    return sjabloon.Opmaak;
                }
            }
            else if (m_Id == c_IdStandaardOpmaak) {
                // Only reached after Inlezen has filled m_StandaardSjabloon, since that is where
                // the standard id is assigned.
                return m_StandaardSjabloon.Opmaak;
            }
            return null;

        }
    }

    public BTabelModel _Model {
        get { return m_Model._TabelModel; }
    }

    public bool _IsStandaardOpmaak {
        get { return m_Id == c_IdStandaardOpmaak; }
    }

    public string _Naam {
        get {
            // The standard layout and unknown ids give an empty name, not null.
            if (m_Id > 0) {
                BOpmaakSjabloon? sjabloon = ZoekSjabloon(m_Id);
                if (sjabloon != null) {
                    return sjabloon.Naam;
                }
            }
            return "";
        }
    }

    public BucBeheerModellen.ESjabloonBeheer _SjbMode {
        get { return BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel;}
    }

    /// <summary>
    /// BetreftTabel checks whether this .Model applies to the specified Tabel
    /// </summary>
    /// <param name="tabel">Tabel to check</param>
    /// <returns>True whether .Model is bound to the specified Tabel</returns>
    public bool BetreftTabel(IROTabel tabel) {
        return m_Model.BetreftTabel(tabel);
    }

    /// <summary>
    /// GeefTabelOpmaken is used for retrieving model layouts (Opmaak) and occurs more than once,
    /// this method supports a 'refresh' when verversen = true
    /// </summary>
    /// <param name="verversen">Refresh</param>
    /// <returns>List of layouts</returns>
    public IList<BOpmaakSjabloon> GeefTabelOpmaken(bool verversen) {
        if (verversen) {
            m_MeetstaatModelVzl.LeesOpmaakSjablonen(m_Model, true, false);
        }
        return m_Model._OpmaakSjablonen;
    }
    public IList<BOpmaakSjabloon> GeefTabelOpmaken(string tabelSoort, string tabelNaam) {
    // Both arguments are ignored; this always rereads the templates of this model.
    return GeefTabelOpmaken(true);
    }

    /// <summary>
    /// Inlezen reads the correct layout (Opmaak) for the model based on a given name.
    /// </summary>
    /// <param name="tabel">Table</param>
    /// <param name="opmaakNaam">Name of layout (Opmaak) to read</param>
    /// <param name="verplichtenaam">When false, the first layout is used if the name is not found</param>
    /// <returns>Layout (Opmaak)</returns>
    public BTabelOpmaak Inlezen(IROTabel tabel, string opmaakNaam, bool verplichtenaam) {

        if (m_Model.BetreftTabel(tabel)) {
            // A null or empty name is replaced by the standard layout name, so the search and any
            // generated standard template use that name.
            if (opmaakNaam == null || opmaakNaam.Length == 0) {
                opmaakNaam = BTabelOpmaakUi._StandaardOpmaakNaam;
            }

            BOpmaakSjabloon? sjabloon = null;
            IList<BOpmaakSjabloon>? sjablonen = m_Model._OpmaakSjablonen;

            if (sjablonen != null) {
                // Search it
                sjabloon = sjablonen.FirstOrDefault(s => s.Naam == opmaakNaam);

                // Without a required name, the first template is the fallback, and only when the
                // list is non-empty.
                if (sjabloon == null && !verplichtenaam && sjablonen.Count > 0) {
                    sjabloon = sjablonen[0];
                }
            }

            if (sjabloon != null) {
                BTabelOpmaak opmaak = sjabloon.Opmaak;

                // Validation runs against the given table; a stored template that fails it is not
                // selected and a standard layout is generated instead.
                opmaak.ValideerOpmaak(tabel);

                if (opmaak._ValideOpmaak) {
                    // m_Id moves only when a valid layout is found, so a failed lookup never
                    // leaves a stale template id selected.
                    m_Id = sjabloon.Id;
                    return opmaak;
                }
            }

            // Geen geldige opmaak, dus of bestaat nog niet,
            // niet bereikbaar of beschadigd. Maak dan
            // een standaard opmaak.
            switch(tabel) {
                // Meetstaat tables get this class's standard layout with the model's properties
                // added; other tables use the generic standard template.
                case BMeetstaat meetstaat: m_StandaardSjabloon = MaakStandaardSjabloon(meetstaat, opmaakNaam); break;
                default:
                    m_StandaardSjabloon = BOpmaakSjabloon.MaakStandaardSjabloon(tabel, opmaakNaam, _Model);
                    break;
            }
            // m_Id takes the generated template's id, which _IsStandaardOpmaak and
            // KopieerOpmaakSjabloon compare with c_IdStandaardOpmaak.
            m_Id = m_StandaardSjabloon.Id;
            return m_StandaardSjabloon.Opmaak;
        }

        // Null means the model does not apply to this table.
        return null;
    }


    /// <summary>
    /// Inlezen reads the correct layout (Opmaak) for the model based on a keyboard shortcut.
    /// </summary>
    /// <param name="tabel">Table</param>
    /// <param name="sneltoetsKey">Key number between '0' and '9'</param>
    /// <returns>Layout (Opmaak)</returns>
    public BTabelOpmaak Inlezen(IROTabel tabel, Keys sneltoetsKey) {
        if (m_Model.BetreftTabel(tabel)) {
            // Maps the digit-row key to its digit, e.g. Keys.D3 minus Keys.D0 gives 3; any other
            // key falls outside 0 to 9 and returns null.
            int sneltoets = (int)sneltoetsKey - (int)(Keys.D0);
            if (sneltoets < 0 || sneltoets > 9)
                return null;

            foreach (var sjabloon in m_Model._OpmaakSjablonen ?? Enumerable.Empty<BOpmaakSjabloon>()) {
                // A template already active is skipped, so pressing its own hotkey again changes
                // nothing.
                if (sjabloon.Sneltoets == sneltoets && sjabloon.Id != m_Id) {
                    // Opmaak mag niet hetzelfde zijn als huidige opmaak.
                    BTabelOpmaak opmaak = sjabloon.Opmaak;
                    // The first matching template with no layout or an invalid layout ends the
                    // search; later templates with the same hotkey are not tried.
                    if (opmaak == null) {
                        // Kan niet
                        break;
                    }
                    opmaak.ValideerOpmaak(tabel);
                    if (!opmaak._ValideOpmaak) {
                        break;
                    }
                    m_Id = sjabloon.Id;
                        return opmaak;
            }
            }
        }
        return null;
    }


    /// <summary>
    /// KopieerOpmaakSjabloon return a copy of the layout (Opmaak)
    /// </summary>
    /// <param name="inclOpmaak">Include layout</param>
    /// <returns>The layout</returns>
    public BOpmaakSjabloon KopieerOpmaakSjabloon(bool inclOpmaak) {
        // The standard layout is not in the model's template list, so it is copied from the held
        // standard template.
        if (_IsStandaardOpmaak) {
            return new BOpmaakSjabloon(m_StandaardSjabloon, inclOpmaak);
        }
        BOpmaakSjabloon? sjabloon = ZoekSjabloon (m_Id);
        if (sjabloon == null) {
            // Thrown when m_Id names no template in the list, e.g. before any Inlezen or after the
            // template was removed.
            throw new GeenSjabloonGelezenException();
        }

        return new BOpmaakSjabloon(sjabloon, inclOpmaak); 
    }

    /// <inheritdoc/>
    public void ModelOpslaan(BTabelModel tabelModel, IROTabel tabel) {
        if (m_Model.BetreftTabel(tabel)) {
            m_MeetstaatModelVzl.SchrijfTabelModel(m_Model, tabelModel);
        }
    }

    /// <inheritdoc/>
    public bool HernoemOpmaak(BOpmaakSjabloon opmaakSjabloon,  string naam) {
        return m_MeetstaatModelVzl.HernoemTabelOpmaak(opmaakSjabloon, naam);
    }

    /// <inheritdoc/>
    public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen)
        => Opslaan(wijzigSjabloon, opslaanAls, ref opgeslagen, false);

    /// <inheritdoc/>
    public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen, bool allesoverschrijven) {
        // A plain save of an unchanged template does nothing and counts as success; Save As always
        // continues.
        if (!opslaanAls && wijzigSjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel) {
            return true;
        }

        // A negative id means the template has not been stored yet, so a name must be asked for.
        bool nieuwenaam = wijzigSjabloon.Id < 0;
        // The standard name is compared case-insensitively; saving under it forces the dialog so
        // it is not stored as such.
        bool standaardnaam = wijzigSjabloon.Naam == null || wijzigSjabloon.Naam.Length == 0 || String.Compare(wijzigSjabloon.Naam, BTabelOpmaakUi._StandaardOpmaakNaam, true) == 0;

        bool resultaat = true;

        using(new BZandloper()) {

            try {

                if (opslaanAls || standaardnaam || nieuwenaam) {
                    // Templates are reread first so the dialog checks the new name against the
                    // current stored set.
                    m_MeetstaatModelVzl.LeesOpmaakSjablonen(m_Model, true, false);
                    BOpmaakOpslaanDlg dlg = new BOpmaakOpslaanDlg();
                    dlg._Omschrijving = wijzigSjabloon.Omschrijving;
                    dlg._Naam = wijzigSjabloon.Naam;
                    dlg.OpmaakVzl(m_Model._OpmaakSjablonen);
                    bool klaar = false;

                    // The dialog is shown again after a business error until the user saves or
                    // cancels.
                    do {
                        String foutmelding = null;

                        DialogResult result = dlg.ShowDialog();
                        // Restores the normal cursor while the message box is shown, since the
                        // whole save runs under the hourglass.
                        BZandloper.Herstellen();

                        try {
                            if (result == DialogResult.Cancel) {
                                klaar = true;
                                resultaat = false;
                            }
                            else {
                                wijzigSjabloon.Omschrijving = dlg._Omschrijving;

                                // An unchanged name writes in place; a new name goes through Save
                                // As, honouring the dialog's overwrite choice.
                                if (wijzigSjabloon.Naam == dlg._Naam)
                                    m_Id = m_MeetstaatModelVzl.SchrijfTabelOpmaak(wijzigSjabloon);
                                else {
                                    wijzigSjabloon.Naam = dlg._Naam;

                                    m_Id = m_MeetstaatModelVzl.SchrijfTabelOpmaakAls(wijzigSjabloon, dlg._Overschrijven);

                                    wijzigSjabloon.Opmaak._Naam = wijzigSjabloon.Naam;

                                    // The model is reloaded after Save As, so m_Model is a new
                                    // object that includes the new template.
                                    m_Model = m_MeetstaatModelVzl.GeefModel(m_Model._ModelId);
                                }
                                opgeslagen = true;
                                klaar = true;
                            }
                        }
                        catch (TalviNix.BL.Exceptions.BlException e) {
                            _logger.LogExceptionWithMessage(e);
                            foutmelding = e.Message;
                        }
                        if (foutmelding != null) {
                            MessageBox.Show(null, foutmelding, dlg._Naam);
                        }
                    }
                    while (!klaar);

                    dlg.Dispose();
                }
                else {
                    // Plain save of a named, already stored template without a dialog; m_Id stays
                    // as it is.
                    m_MeetstaatModelVzl.SchrijfTabelOpmaak(wijzigSjabloon);
                    opgeslagen = true;
                }
            }
            catch (DbException e) {
                _logger.LogExceptionWithMessage(e);
                string caption = String.Format(opslaanAls ? ProjectResources.BRB0714 : ProjectResources.BRB0715, wijzigSjabloon.Naam);
                MessageBox.Show(e.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                resultaat = false;
            }
            // Runs after a database error too, so the template is marked as processed whether or
            // not it was stored.
            wijzigSjabloon.MutatieVerwerkt();
        }

        return resultaat;
    }

    /// <summary>
    /// VerwijderOpmaak removes a specific layout (Opmaak)
    /// </summary>
    /// <param name="id">Layout (Opmaak) to remove</param>
    public void VerwijderOpmaak(int id) {
        try {
            // Only stored templates have a positive id; other ids are ignored without a message.
            if (id > 0) {
                BOpmaakSjabloon? sjabloon = ZoekSjabloon (id);
                if (sjabloon != null) {
                    m_MeetstaatModelVzl.VerwijderOpmaak(sjabloon);
                    // Remove deleted layout (Opmaak) from the model too
                    m_Model.OpmaakVerwijderen(sjabloon);
                }
            }
        }
        catch (TalviNix.BL.Exceptions.BlException e) {
            _logger.LogExceptionWithMessage(e);
            MessageBox.Show(e.Message, ProjectResources.BRB0716, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Ververs renews the .Model layouts (Opmaak)
    /// </summary>
    public void Verversen() {
        using (new BZandloper()) {
            try {
                // A database error here is only logged, so the template list keeps its earlier
                // contents.
                m_MeetstaatModelVzl.LeesOpmaakSjablonen(m_Model, true, false);
            }
            catch (DbException e) {
                _logger.LogExceptionWithMessage(e);
            }
        }
    }

    /// <summary>
    /// ConversieNaarXml performs a conversion of all the selected models
    /// </summary>
    /// <param name="owner">Owner window</param>
    /// <param name="xmlnaam">File name to save the .Xml</param>
    /// <param name="modellen">Models</param>
    /// <param name="doelVersie">Model version</param>
    public void ConversieNaarXml(IWin32Window owner, String xmlnaam, IList<IMeetstaatModelListItem> modellen, BTabelOpmaak.EOpmaakXmlVersie doelVersie) {
    }

    /// <summary>
    /// ConversieVanXml performs a conversion from a .Xml file
    /// </summary>
    /// <param name="owner">Owner window</param>
    /// <param name="xmlnaam">File name of the .Xml</param>
    public void ConversieVanXml(IWin32Window owner, String xmlnaam) {
    }
    #endregion IOpmaakUI interface

    #region Private methods

    #endregion Private methods

}
