/*
 * Wire builds one static Ninject kernel from a module, and Resolve then requests instances from
 * it, so Wire must run first.
 */
using Ninject;
using Ninject.Modules;

namespace QuateTor.Infra.CrossCutting.IoC
{
    public class CompositionRoot
    {
        static IKernel _ninjectKernel;

        public static void Wire(INinjectModule module)
        {
            _ninjectKernel = new StandardKernel(module);
        }

        public static T Resolve<T>()
        {
            return _ninjectKernel.Get<T>();
        }
    }
}
