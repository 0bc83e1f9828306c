/*
 * Geen is declared first, so it is the enum's default value, zero.
 */
namespace TalviNix.UI.Brink;

public enum Sectie
{
  Geen,
  Voorblad,
  KopPagina1,
  KopPaginax,
  VoetPagina1,
  VoetPaginax
}
