/*
 * Creates the shared Unity container and passes it to DependencyResolver.Resolve. The container
 * stays null until Start runs.
 */
using Microsoft.Practices.Unity;
using RalsaLia.Infra.CrossCutting.IoC;

namespace QuateTor.UI.IntegradorFinanceiro.Classes
{
    public class StartUnity
    {
        public static UnityContainer container;

        public static void Start()
        {
            container = new UnityContainer();
            DependencyResolver.Resolve(container);
        }
    }
}
