// Stand-in for the Ninject package, which the registry does not serve: the kernel and module
// members the project calls, handing the work on to the Unity container.
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;
using Unity;
using Unity.Resolution;

namespace Ninject
{
    public interface IKernel
    {
        T Get<T>();
    }

    /// <summary>
    /// Loads the modules' bindings into a Unity container; unbound concrete classes are built
    /// directly, every object is new on each request.
    /// </summary>
    public class StandardKernel : IKernel
    {
        private readonly UnityContainer _container = new UnityContainer();
        private readonly List<ResolverOverride> _argumentos = new List<ResolverOverride>();

        public StandardKernel(params INinjectModule[] modules)
        {
            foreach (var module in modules)
                module.OnLoad(this);
        }

        public T Get<T>()
        {
            return _container.Resolve<T>(_argumentos.ToArray());
        }

        internal void Registrar<TInterface, TImplementation>() where TImplementation : TInterface
        {
            // A second binding of one interface replaces the first here; Ninject keeps both and
            // Get then throws for the ambiguity.
            _container.RegisterType<TInterface, TImplementation>();
        }

        internal void ArgumentoConstrutor<TImplementation>(string nome, object valor)
        {
            // Applies whenever TImplementation is built, even when requested directly, while
            // Ninject applies it only through this binding.
            _argumentos.Add(new ParameterOverride(nome, valor).OnType<TImplementation>());
        }
    }

    namespace Syntax
    {
        public interface IBindingToSyntax<T>
        {
            IBindingWithSyntax To<TImplementation>() where TImplementation : T;
        }

        public interface IBindingWithSyntax
        {
            IBindingWithSyntax WithConstructorArgument(string name, object value);
        }
    }
}

namespace Ninject.Modules
{
    using Ninject.Syntax;

    public interface INinjectModule
    {
        void OnLoad(IKernel kernel);
    }

    public abstract class NinjectModule : INinjectModule
    {
        private StandardKernel _kernel;

        public abstract void Load();

        public void OnLoad(IKernel kernel)
        {
            // Fails for any kernel but this StandardKernel; Ninject's modules accept any IKernel.
            _kernel = (StandardKernel)kernel;
            Load();
        }

        protected IBindingToSyntax<T> Bind<T>()
        {
            return new Ligacao<T>(_kernel);
        }

        private class Ligacao<T> : IBindingToSyntax<T>
        {
            private readonly StandardKernel _kernel;

            public Ligacao(StandardKernel kernel)
            {
                _kernel = kernel;
            }

            public IBindingWithSyntax To<TImplementation>() where TImplementation : T
            {
                _kernel.Registrar<T, TImplementation>();
                return new Argumentos<TImplementation>(_kernel);
            }
        }

        private class Argumentos<TImplementation> : IBindingWithSyntax
        {
            private readonly StandardKernel _kernel;

            public Argumentos(StandardKernel kernel)
            {
                _kernel = kernel;
            }

            public IBindingWithSyntax WithConstructorArgument(string name, object value)
            {
                _kernel.ArgumentoConstrutor<TImplementation>(name, value);
                return this;
            }
        }
    }
}
