namespace TalviNix.Data.Interfaces;

using System;

/// <summary>
/// De soorten bestanden die als begroting geïmporteerd kunnen worden (vlaggen: een dialoog kan
/// meerdere soorten tegelijk toestaan).
/// </summary>
[Flags]
public enum ImportBestandType
{
    Onbekend = 0,
    XmlBegrotingFormaat = 1,
    PricatFormaat = 2,
    Stabu = 4,
    Raw = 8,
    CufXmlFormat = 16,
}
