/*
 * Creates the shared Unity container and passes it to DependencyResolver.Resolve; the container
 * field stays null until Start runs.
 */
namespace QuateTor.UI.Comum.Classes
{
    using Unity;
    using RalsaLia.Infra.CrossCutting.IoC;

    public class StartUnity
    {
        public static UnityContainer container;
        public static void Start()
        {
            container = new UnityContainer();
            RalsaLia.Infra.CrossCutting.IoC.DependencyResolver.Resolve(container);
        }
    }
}
