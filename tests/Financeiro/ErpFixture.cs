using RalsaLia.Common.ValueObjects;
using RalsaLia.Financeiro.Applications.AutoMapper;
using RalsaLia.Infra.CrossCutting.IoC;
using QuateTor.Tests.Infra;
using Unity;
using Xunit;

namespace QuateTor.Tests.Financeiro
{
    /// <summary>
    /// The ERP database made from database/ with the test data, and the Unity container filled by the
    /// resolver, as the programs start them.
    /// </summary>
    public class ErpFixture
    {

        public ErpFixture()
        {
            Arquivo = Banco.Criar(Banco.NovaPasta(), "financeiro");
            BancoDadosFirebirdStatic.DefinirBancoDadosFirebird(new BancoDadosFirebird { DataBase = Arquivo, UserID = "SYSDBA", Password = "masterkey" });
            Mapeamento.Registrar();
            Container = new UnityContainer();
            DependencyResolver.Resolve(Container);
        }

        public string Arquivo { get; private set; }
        public UnityContainer Container { get; private set; }
    }

    [CollectionDefinition("Erp")]
    public class ErpCollection : ICollectionFixture<ErpFixture> { }
}
