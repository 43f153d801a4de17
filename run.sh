#!/usr/bin/env bash
# Builds the suite, runs its tests, and starts its programs (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
export MONO_IOMAP=all

# Installs what a new machine lacks (Debian packages) and starts Firebird with SYSDBA/masterkey.
setup() {
  local need=()
  command -v mono >/dev/null || need+=(mono-complete)
  command -v isql-fb >/dev/null || need+=(firebird3.0-server)
  command -v gcc >/dev/null || need+=(gcc)
  command -v xvfb-run >/dev/null || need+=(xvfb xauth)
  command -v xdotool >/dev/null || need+=(xdotool)  # the PDV tests type their keys through the X server
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
  if ! pgrep -x firebird >/dev/null; then
    echo "create or alter user SYSDBA password 'masterkey'; commit;" |
      isql-fb -q -user SYSDBA /var/lib/firebird/3.0/system/security3.fdb >/dev/null
    su -s /bin/sh firebird -c '/usr/sbin/fbguard -daemon -forever'
    for _ in $(seq 30); do
      (echo > /dev/tcp/127.0.0.1/3050) 2>/dev/null && break
      sleep 1
    done
  fi
}

build() { dotnet build QuateTor.sln -c Debug -nologo -v q; }

# The programs are Brazilian: dates and numbers are read and written in pt-BR.
mono_br() { LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 mono "$@"; }

# Starts a program of the current folder on DISPLAY, or else under Xvfb.
iniciar() {
  if [ -n "${DISPLAY:-}" ]; then mono_br "$1"; else xvfb-run -a env LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 mono "$1"; fi
}

case "${1:-test}" in
  build) build ;;
  test)
    setup
    build
    # The runner is copied beside the tests, so that the programs' files found beside the running
    # executable (Arquivos/, TimerConfig.xml) are the ones the build put there.
    cp -u "$NUGET/xunit.runner.console/2.9.3/tools/net48/"* tests/bin/Debug/net48/
    xvfb-run -a env LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/QuateTor.Tests.dll -parallel none -noshadow ;;
  configurador)
    # The Configurador PDV with its databases in DADOS (default ./dados), made once from database/
    # with the ERP stand-in's records (stubs/Erp/erp.sql); on a display when DISPLAY is set, else under Xvfb.
    setup
    build
    dados="$(mkdir -p "${DADOS:-dados}" && cd "${DADOS:-dados}" && pwd)"
    if [ ! -f "$dados/PDV.FDB" ]; then
      database/criar.sh "$dados"
      isql-fb -q -bail -user SYSDBA -password masterkey "localhost:$dados/FINANCEIRO.FDB" < stubs/Erp/erp.sql
    fi
    echo "Bancos em $dados (usuário SYSDBA, senha masterkey): PDV, SAT, NFCE, Financeiro, Email, Arquivo = ARQUIVOS.FDB,"
    echo "Triavel = PDV.FDB (ATUALIZACAO.FDB fica ao lado). Login: Ana Souza / 1234 (supervisora) ou Bruno Lima / 4321."
    cd 014_QuateTorUIConfiguradorPDV/bin/Debug/net48
    iniciar ConfiguradorPDV.exe ;;
  pdv)
    # The PDV over the databases the Configurador was given (its ConexaoBancoDados.xml and SAT service
    # address are copied when the PDV has none), with the SAT stand-in registered in SAT.FDB once and its state in DADOS.
    setup
    build
    dados="$(mkdir -p "${DADOS:-dados}" && cd "${DADOS:-dados}" && pwd)"
    [ -f 001_QuateTorUIPDV/bin/Debug/net48/ConexaoBancoDados.xml ] || cp 014_QuateTorUIConfiguradorPDV/bin/Debug/net48/ConexaoBancoDados.xml 001_QuateTorUIPDV/bin/Debug/net48/ 2>/dev/null || true
    [ -f 001_QuateTorUIPDV/bin/Debug/net48/ConfiguracaoZenrorenFinanceiroServico.xml ] || cp 014_QuateTorUIConfiguradorPDV/bin/Debug/net48/ConfiguracaoZenrorenFinanceiroServico.xml 001_QuateTorUIPDV/bin/Debug/net48/ 2>/dev/null || true
    if [ -f "$dados/SAT.FDB" ] && ! echo "select 'SAT:' || count(*) from sat;" | isql-fb -q -user SYSDBA -password masterkey "localhost:$dados/SAT.FDB" | grep -q 'SAT:[1-9]'; then
      mkdir -p "$dados/xml" && chmod 777 "$dados/xml"
      sed "s|@PASTA@|$dados/xml|" stubs/Sat/registro.sql | isql-fb -q -bail -user SYSDBA -password masterkey "localhost:$dados/SAT.FDB"
    fi
    export SAT_ESTADO="${SAT_ESTADO:-$dados/sat-estado}" SAT_ATIVACAO="${SAT_ATIVACAO:-$dados/sat-ativacao}" IMPRESSORA_PASTA="${IMPRESSORA_PASTA:-$dados}"
    [ -f "$SAT_ATIVACAO" ] || echo "Mercadinho Boa Vista Ltda|Mercadinho Boa Vista|Rua das Flores|120||Centro|Campinas|13010000|1" > "$SAT_ATIVACAO"
    # A company set to NFC-e transmits through the NFC-e manager: its stand-in runs beside the PDV.
    pids=""
    if [ -f "$dados/PDV.FDB" ] && echo "select 'NFCE:' || count(*) from empresa_configuracao where tipo_transmissao_sefaz = 2;" | isql-fb -q -user SYSDBA -password masterkey "localhost:$dados/PDV.FDB" | grep -q 'NFCE:[1-9]'; then
      mono stubs/GerenciadorNfce/bin/Debug/net48/GerenciadorNfce.exe "$dados/FINANCEIRO.FDB" &
      pids="$pids $!"
    fi
    # A PDV set to the remote SAT (Parâmetros (ADM), field 1 = 2) sends its sales to the SAT web
    # service: its stand-in runs beside the PDV, over the same databases.
    if [ -f "$dados/PDV.FDB" ] && echo "select first 1 'SAT:' || campo_numerico from pdv_configuracao where pdv_configuracao_campos_id = 1 and empresa_id > 0 order by pdv_configuracao_id desc;" | isql-fb -q -user SYSDBA -password masterkey "localhost:$dados/PDV.FDB" | grep -q 'SAT:2'; then
      cp 001_QuateTorUIPDV/bin/Debug/net48/ConexaoBancoDados.xml stubs/SatServico/bin/Debug/net48/
      (cd stubs/SatServico/bin/Debug/net48 && exec env LANG=pt_BR.UTF-8 LC_ALL=pt_BR.UTF-8 mono SatServico.exe) &
      pids="$pids $!"
    fi
    trap '[ -z "$pids" ] || kill $pids 2>/dev/null' EXIT
    cd 001_QuateTorUIPDV/bin/Debug/net48
    iniciar PDV.exe ;;
  integrador)
    # The Integrador Financeiro over the same databases; a PDV must have been linked in the
    # Configurador (Cadastro > PDV) first.
    setup
    build
    cd 012_QuateTorUIIntegradorFinanceiro/bin/Debug/net48
    iniciar "Integrador Financeiro.exe" ;;
  concentrador)
    # The Concentrador SAT over the server PDV's databases (the Configurador's ConexaoBancoDados.xml
    # is copied when it has none).
    setup
    build
    [ -f 015_QuateTorUIConcentradorSAT/bin/Debug/net48/ConexaoBancoDados.xml ] || cp 014_QuateTorUIConfiguradorPDV/bin/Debug/net48/ConexaoBancoDados.xml 015_QuateTorUIConcentradorSAT/bin/Debug/net48/ 2>/dev/null || true
    cd 015_QuateTorUIConcentradorSAT/bin/Debug/net48
    iniciar ConcentradorSAT.exe ;;
  atualizador)
    # The update server (006) over DADOS/ATUALIZADOR.FDB, made once from database/atualizador.sql; it
    # answers the Configurador's and the PDV's ClienteServService calls until stopped (Ctrl+C).
    setup
    build
    dados="$(mkdir -p "${DADOS:-dados}" && cd "${DADOS:-dados}" && pwd)"
    [ -f "$dados/ATUALIZADOR.FDB" ] || database/criar.sh "$dados" atualizador
    cd 006_ZenrorenAtualizadorOnlineServer/bin/Debug/net48
    mono_br AtualizadorOnlineServer.exe "$dados/ATUALIZADOR.FDB" ;;
  *) echo "usage: ./run.sh [build|test|configurador|integrador|pdv|concentrador|atualizador]" >&2; exit 2 ;;
esac
