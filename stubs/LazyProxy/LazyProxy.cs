// Stand-in for LazyProxy.ServiceProvider (not served here): the proxy that stands for a service
// until its first member call, built on the served System.Reflection.DispatchProxy.

using System.Reflection;
using System.Runtime.ExceptionServices;

namespace LazyProxy.ServiceProvider;

/// <summary>
/// A proxy of the interface <typeparamref name="TService"/>. The real instance is made on the first
/// member call (one instance per proxy) and every call is passed on to it.
/// </summary>
public class LazyProxy<TService> : DispatchProxy where TService : class
{
    private Lazy<TService> m_Instance;

    internal static TService For(Func<TService> maakInstance)
    {
        TService proxy = Create<TService, LazyProxy<TService>>();
        ((LazyProxy<TService>)(object)proxy).m_Instance = new Lazy<TService>(maakInstance);
        return proxy;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        try
        {
            return targetMethod.Invoke(m_Instance.Value, args);
        }
        catch (TargetInvocationException ex) when (ex.InnerException != null)
        {
            // The caller sees the exception of the real member, not the reflection wrapper.
            ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }
}
