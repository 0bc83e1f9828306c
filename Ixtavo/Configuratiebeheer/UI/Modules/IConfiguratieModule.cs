using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace Ixtavo.Configuratiebeheer.UI.Modules;

/// <summary>
/// A settings module shown by its holder as a tree node with tabs. The holder calls
/// AfterControlsAdded once all Controls are on screen, OnFormClosing when the form closes, and
/// OnSelectedTabChanged when the tab changes. Implementations own whatever they place in Controls
/// and must release it in Dispose, the only teardown hook the contract offers. Key identifies an
/// open tab, so two modules with the same Key would be treated as one.
/// </summary>
public interface IConfiguratieModule : IDisposable
{
  /// <summary>
  /// Indicates whether this module contains other modules.
  /// Parent modules do not have controls and are not selectable.
  /// </summary>
  bool IsParent { get; }

  /// <summary>
  /// De sleutel van de te tonen module. Wordt gebruikt om te kijken of een tab open is,
  /// lees voor open de module wordt gebruikt voor selectie en niet het formulier / control
  /// ze kun dezelfde zijn, maar hij kan ook iets anders zijn. Daarover handhaaft de interface geen meningen
  /// !!Let op dat dit uniek moet zijn tussen test/test/acceptatie/prod!!
  /// </summary>
  string Key { get; }

  /// <summary>
  /// De naam zoals deze in de tree getoond wordt. (!!Hierbij worden geen speciale grey-listed characters ondersteumd, 
  /// zoals een '.' Ib Infragistics Tree!!)
  /// </summary>
  string Naam { get; }

  /// <summary>
  /// De titel zoals deze afgebeeld wordt op het scherm
  /// </summary>
  string Titel { get; }

  /// <summary>
  /// De omschrijving die staat in beveiligingsregels aangaande deze module
  /// </summary>
  string Omschrijving { get; }

  /// <summary>
  /// Als HeeftLink true is, dan wordt een link toegevoegd.
  /// Als LinkClicked wordt aangeroepen, wordt er naar gelinked.
  /// De titel zoals deze afgebeeld wordt op het scherm
  /// </summary>
  bool HeeftLink { get; }

  /// <summary>
  /// De inhoud van de link.
  /// </summary>
  string Link { get; }

  /// <summary>
  /// Wordt aangeroepen als gebruiker op de link klikt.
  /// </summary>
  void LinkClicked();

  /// <summary>
  /// De naam van het icoon voor als 16x16 pixels (in de MSPaint-sense)
  /// </summary>
  string ImageSmallResourceName { get; }

  /// <summary>
  /// De naam van het icoon voor als 32x32 pixels (in de MSPaint-sense)
  /// </summary>
  string ImageLargeResourceName { get; }

  /// <summary>
  /// Gets the configuratie controls available in this module.
  /// Als dit ook gedisposed moet worden, dan moet de dispose worden
  /// aangeroepen vanuit Dispose() van de implementeerde class.
  /// </summary>
  IDictionary<string, Control> Controls { get; }

  /// <summary>
  /// Wordt aangeroepen nadat alle controls zijn toegevoegd aan het scherm        
  /// </summary>
  void AfterControlsAdded(bool disableNodeSelection = false);

  /// <summary>
  /// Wordt aangeroepen door de houder, wanneer er in de browser op opslaan wordt geklikt.
  /// Kan tevens een cancel aangeven
  /// </summary>
  void OnFormClosing(Form parent);

  /// <summary>
  /// Holder moet OnSelectedTabChanged op de module indien ingevuld
  /// </summary>
  void OnSelectedTabChanged(object sender, SelectedTabChangedEventArgs e);
}
