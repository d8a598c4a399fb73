// Stand-in for the host framework's service registry (BRITEREX.GlobalContext.GContext).
using System;
using System.Collections.Generic;

namespace BRITEREX.GlobalContext
{
    /// <summary>
    /// The services of the host, one instance per type. The host set-up registers them; the
    /// plug-in gets them with Get&lt;T&gt;().
    /// </summary>
    public static class GContext
    {
        private static readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static void Register<T>(T service)
        {
            lock (_services)
            {
                _services[typeof(T)] = service;
            }
        }

        public static T Get<T>()
        {
            lock (_services)
            {
                object service;
                if (!_services.TryGetValue(typeof(T), out service))
                {
                    throw new InvalidOperationException("服务未注册: " + typeof(T).FullName);
                }
                return (T)service;
            }
        }
    }
}
