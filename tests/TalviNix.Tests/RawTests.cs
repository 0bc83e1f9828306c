/*
 * Writes a built estimate as a .zsx file with a crownummer through BConvVanRaw. The test checks
 * the root's attributes, then reads the file back with BBegroting.LeesXml and compares the line
 * count and gross total. Only BStatics is registered in IoC. The last assert checks how an element
 * quantity is rounded.
 */
using System.IO;
using System.Xml;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.DependencyConfiguration;
using Xunit;

namespace TalviNix.Tests;

/// <summary>A RAW estimate saved as stand-alone file (.zsx).</summary>
public class RawTests
{
    [Fact]
    public void ZsxBestandLeestTerugAlsBegrotingMetCrownummer()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IBStatics, BStatics>();
        IoC.Init(services);
        BBegroting origineel = BegrotingTests.MaakBegroting();
        string bestand = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zsx");

        new BConvVanRaw(origineel, string.Empty, BConvVanRaw.ERawBestandType.Educom) { _Crownummer = "C123" }.MaakZSX(bestand);

        var root = new XmlDocument();
        root.Load(bestand);
        Assert.Equal("C123", root.DocumentElement!.GetAttribute("crownummer"));
        Assert.Equal("Educom", root.DocumentElement.GetAttribute("rawbestandtype"));
        // The reader is disposed before the file is deleted below.
        using (XmlReader lezer = XmlReader.Create(bestand))
        {
            IBegroting? gelezen = BBegroting.LeesXml(lezer, EBgrXmlMode.VerwerkTotaal, new BegrotingMaxIdBepaler(), 100);
            Assert.Equal(origineel._Stu._Aantal, gelezen!._Stu._Aantal);
            Assert.Equal(350.0, gelezen.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde, 6);
        }
        File.Delete(bestand);
        // 1.2345 gives 1.235: three decimals, with the last 5 rounded up.
        Assert.Equal(1.235, BConvVanRaw.BepaalElementHoeveelheid(1.2345), 9);
    }
}
