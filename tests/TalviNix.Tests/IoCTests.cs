/*
 * Registers two format providers under the keys "nl" and "en", initialises IoC with them, resolves
 * each by its key, and expects an InvalidOperationException for the unregistered key "de".
 */
using Microsoft.Extensions.DependencyInjection;
using TalviNix.DependencyConfiguration;
using Xunit;

namespace TalviNix.Tests;

public class IoCTests
{
    [Fact]
    public void KeyedServiceResolvesUnderItsKey()
    {
        var services = new ServiceCollection();
        services.AddKeyedSingleton<IFormatProvider>("nl", (_, _) => new System.Globalization.CultureInfo("nl-NL"));
        services.AddKeyedSingleton<IFormatProvider>("en", (_, _) => new System.Globalization.CultureInfo("en-GB"));
        IoC.Init(services);

        Assert.Equal("nl-NL", IoC.Resolve<IFormatProvider>("nl").ToString());
        Assert.Equal("en-GB", IoC.Resolve<IFormatProvider>("en").ToString());
        Assert.Throws<InvalidOperationException>(() => IoC.Resolve<IFormatProvider>("de"));
    }
}
