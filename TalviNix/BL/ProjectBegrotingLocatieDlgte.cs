namespace TalviNix.BL;

/// <summary>The location (path) of an estimate of a project, relative to the project's estimate folder when asked.</summary>
public delegate string ProjectBegrotingLocatieDlgte(BBegroting begroting, bool relatief);
