// Stand-in for MvvmLight's SimpleIoc (GalaSoft.MvvmLight.Ioc), not available here: one
// instance per registered type, made on first use, as CommonServiceLocator's IServiceLocator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using CommonServiceLocator;

namespace GalaSoft.MvvmLight.Ioc
{
    public class SimpleIoc : IServiceLocator
    {
        readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static SimpleIoc Default { get; } = new SimpleIoc();

        public void Register<TClass>() where TClass : class
        {
            if (!_instances.ContainsKey(typeof(TClass)))
            {
                _instances.Add(typeof(TClass), null);
            }
        }

        public object GetInstance(Type serviceType)
        {
            if (!_instances.TryGetValue(serviceType, out var instance))
            {
                throw new ActivationException("Type not found in cache: " + serviceType.FullName);
            }
            if (instance == null)
            {
                try
                {
                    // Needs a parameterless constructor; MvvmLight's SimpleIoc resolves
                    // constructor parameters from the container.
                    instance = Activator.CreateInstance(serviceType);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                _instances[serviceType] = instance;
            }
            return instance;
        }

        /// <summary>
        /// The key is ignored, unlike MvvmLight, which keeps one instance per key.
        /// </summary>
        public object GetInstance(Type serviceType, string key) => GetInstance(serviceType);
        public IEnumerable<object> GetAllInstances(Type serviceType) => new[] { GetInstance(serviceType) };
        public TService GetInstance<TService>() => (TService)GetInstance(typeof(TService));
        public TService GetInstance<TService>(string key) => GetInstance<TService>();
        public IEnumerable<TService> GetAllInstances<TService>() => GetAllInstances(typeof(TService)).Cast<TService>();
        public object GetService(Type serviceType) => GetInstance(serviceType);
    }
}
