/*
 * BFormule.Formule returns its result as a string: square brackets group terms, ^ is a power, V
 * takes a root (V9 + 2^3 = 3 + 8 = 11), and 1/0 throws OverflowException.
 */
using TalviNix.BL.Brink;
using Xunit;

namespace TalviNix.Tests;

public class RekenmachineTests
{
    [Fact]
    public void RekenmachineFormuleRekentMetHaakjesMachtEnWortel()
    {
        var formule = new BFormule();
        Assert.Equal(14.0, double.Parse(formule.Formule("2*[3+4]")));
        Assert.Equal(11.0, double.Parse(formule.Formule("V9+2^3")));
        Assert.Throws<OverflowException>(() => formule.Formule("1/0"));
    }
}
