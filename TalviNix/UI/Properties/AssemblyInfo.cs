using System.Runtime.CompilerServices;

// De tests voeren de opstart uit met de registraties van het programma zelf.
[assembly: InternalsVisibleTo("TalviNix.Tests")]
