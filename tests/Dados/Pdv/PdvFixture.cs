/*
 * Builds the shared PDV test environment: seven databases in a new folder, their locations saved
 * through IBDService and loaded into BancoDados, then a company, two operators and terminal 1
 * stored through the services. The steps depend on their order: the container is wired before
 * IBDService is resolved, and the database settings are loaded before the entity services write.
 * PdvCollection shares one instance across classes marked with the Pdv collection. Classes that
 * take the fixture as a class fixture each get an instance of their own, with their own folder.
 */
using System;
using System.IO;
using QuateTor.Domain.Entities.Empresas;
using QuateTor.Domain.Entities.FluxosCaixa;
using QuateTor.Domain.Entities.Geral.BancoDados;
using QuateTor.Domain.Entities.Operadores;
using QuateTor.Domain.Enums;
using QuateTor.Domain.Interfaces.Services;
using QuateTor.Domain.Interfaces.Services.Geral;
using QuateTor.Domain.Interfaces.Services.Pdvs;
using QuateTor.Domain.ValueObjects.Geral;
using QuateTor.Infra.CrossCutting.IoC;
using QuateTor.Tests.Infra;
using Xunit;

namespace QuateTor.Tests.Dados.Pdv
{
    /// <summary>
    /// The PDV's databases made from database/, their settings written through IBDService as the
    /// database screen writes them, the container wired as the programs wire it, and a company,
    /// an operator, a supervisor and a terminal stored through the services.
    /// </summary>
    public class PdvFixture
    {
        public static readonly string[] Bancos = { "pdv", "sat", "nfce", "email", "arquivos", "versao", "atualizacao" };

        public PdvFixture()
        {
            Pasta = Banco.NovaPasta();
            foreach (var nome in Bancos)
                Banco.Criar(Pasta, nome);

            // Any connection file already in the output folder is removed before the settings
            // below are saved.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConexaoBancoDados.xml"));
            CompositionRoot.Wire(new NinjectModulo());
            var bdService = CompositionRoot.Resolve<IBDService>();
            Salvar(bdService, EnumTipoBD.PDV, "PDV");
            Salvar(bdService, EnumTipoBD.SAT, "SAT");
            Salvar(bdService, EnumTipoBD.NFCE, "NFCE");
            Salvar(bdService, EnumTipoBD.Email, "EMAIL");
            Salvar(bdService, EnumTipoBD.Arquivo, "ARQUIVOS");
            // Triavel has no file of its own and points at PDV.FDB.
            Salvar(bdService, EnumTipoBD.Triavel, "PDV");
            // Loads the saved settings into BancoDados, from which ObterPorTipoBd later returns
            // each database's path.
            BancoDados.PreencherBds(bdService.ObterTodos());

            var empresa = new Empresa { Codigo = "1", Cnpj = "11222333000181", InscricaoEstadual = "111111111111", RazaoSocial = "Mercado Teste Ltda", NomeFantasia = "Mercado Teste", Ativo = true };
            empresa.Endereco.Logradouro = "Rua A";
            empresa.Endereco.Numero = "10";
            empresa.Endereco.Bairro = "Centro";
            empresa.Endereco.Municipio = "Campinas";
            empresa.Endereco.Cep = "13000000";
            empresa.Endereco.Uf = EnumEstadoSiglaUf.SP;
            empresa.Configuracao.RegimeTributario = EnumRegimeTributario.SimplesNacional;
            Empresa = CompositionRoot.Resolve<IEmpresaService>().Incluir(empresa);
            // A positive id is how a successful insert shows; on failure the message lists the
            // validation errors.
            Assert.True(Empresa.EmpresaId > 0, string.Join("; ", Empresa.ValidationResult.Erros.ConvertAll(e => e.Message)));
            // The company transmits through SAT, which the SAT-based tests rely on.
            CompositionRoot.Resolve<IEmpresaService>().DefinirTipoTransmissao(Empresa.EmpresaId, EnumTipoTransmissaoSefaz.SAT);

            var operadores = CompositionRoot.Resolve<IOperadorService>();
            operadores.Incluir(new Operador { Codigo = "1", Nome = "Caixa Um", Login = "caixa", Senha = "123", TipoOperador = EnumTipoOperador.Operador, Empresa = Empresa });
            operadores.Incluir(new Operador { Codigo = "2", Nome = "Supervisor", Login = "super", Senha = "999", TipoOperador = EnumTipoOperador.Supervisor, Empresa = Empresa });
            // The operator is read back by login; Logar returns null for wrong credentials, which
            // the NotNull check catches.
            Operador = operadores.Logar("caixa", "123");
            Assert.NotNull(Operador);

            // Terminal 1 is stored with the current machine's name.
            Pdv = CompositionRoot.Resolve<IPdvService>().Incluir(new QuateTor.Domain.Entities.FluxosCaixa.Pdv { PdvId = 1, Descricao = "Caixa 1", NomeComputador = Environment.MachineName, Ativo = true });
        }

        private void Salvar(IBDService bdService, EnumTipoBD tipo, string arquivo)
        {
            // Only the type and path are saved; no user or password is given here.
            bdService.Salvar(new BD { TipoBD = tipo, DataBase = Path.Combine(Pasta, arquivo + ".FDB") });
        }

        public string Pasta { get; private set; }
        public Empresa Empresa { get; private set; }
        public Operador Operador { get; private set; }
        public QuateTor.Domain.Entities.FluxosCaixa.Pdv Pdv { get; private set; }
    }

    [CollectionDefinition("Pdv")]
    public class PdvCollection : ICollectionFixture<PdvFixture> { }
}
