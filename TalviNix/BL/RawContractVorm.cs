namespace TalviNix.BL;

/// <summary>The contract form of a RAW estimate: none, the RAW 2005 form, or another (later) form.</summary>
public enum RawContractVorm
{
    Onbepaald,
    Raw2005,
    Overig
}
