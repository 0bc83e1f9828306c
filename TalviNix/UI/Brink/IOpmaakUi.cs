/*
 * Declares the contract for working with BTabelOpmaak and BOpmaakSjabloon objects. It gives
 * read-only access to the current layout, model, name and ESjabloonBeheer mode. Its operations
 * read a layout for an IROTabel either by name or by a Keys value, and list, copy, rename, save
 * and delete templates. It also converts to and from an XML file, with an IWin32Window as owner.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.Interfaces;


namespace TalviNix.UI.Brink;

public interface IOpmaakUi
{
  BTabelOpmaak _Opmaak { get; }
  BTabelModel _Model { get; }
  bool _IsStandaardOpmaak { get; }
  string _Naam { get; }
  BucBeheerModellen.ESjabloonBeheer _SjbMode { get; }

  bool BetreftTabel (IROTabel tabel);
  IList<BOpmaakSjabloon> GeefTabelOpmaken (bool verversen);
  IList<BOpmaakSjabloon> GeefTabelOpmaken (string tabelSoort, string tabelNaam);
  BTabelOpmaak Inlezen (IROTabel tabel, string opmaakNaam, bool verplichtenaam);
  BTabelOpmaak Inlezen (IROTabel tabel, Keys sneltoetsKey);
  BOpmaakSjabloon KopieerOpmaakSjabloon (bool inclOpmaak);
  bool HernoemOpmaak (BOpmaakSjabloon opmaakSjabloon, string naam);
  void ModelOpslaan (BTabelModel tabelModel, IROTabel tabel);
  /// <summary>
  /// The ref bool opgeslagen lets the callee report back to the caller separately from the bool it
  /// returns.
  /// </summary>
  bool Opslaan (BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen);
  bool Opslaan (BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen, bool allesoverschrijven);
  void VerwijderOpmaak (int id);
  void Verversen ();
  void ConversieNaarXml (IWin32Window owner, string xmlnaam, IList<IMeetstaatModelListItem> modellen, BTabelOpmaak.EOpmaakXmlVersie doelVersie);
  void ConversieVanXml (IWin32Window owner, string xmlnaam);
}
