#!/usr/bin/env bash
# Builds the site, starts it on free local ports, checks the sign-in gate and every report page over HTTP,
# stops the site and prints "N passed, N failed"; exits non-zero when a check fails.
set -u
cd "$(dirname "$0")/.."
read -r PORT FASTCGI_PORT < <(python3 -c 'import socket
a, b = socket.socket(), socket.socket()
a.bind(("127.0.0.1", 0)); b.bind(("127.0.0.1", 0))
print(a.getsockname()[1], b.getsockname()[1])')
export PORT FASTCGI_PORT
work=$(mktemp -d)
./serve.sh > "$work/serve.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; wait $server; rm -rf "$work"' EXIT
site=http://127.0.0.1:$PORT
for _ in $(seq 120); do
    curl -sf -o /dev/null "$site/Login.aspx" && break
    kill -0 $server 2>/dev/null || { cat "$work/serve.log"; echo "0 passed, 1 failed"; exit 1; }
    sleep 1
done

passed=0 failed=0
pass() { passed=$((passed + 1)); echo "ok   $1"; }
fail() { failed=$((failed + 1)); echo "FAIL $1: $2"; }

# fetch URL [curl options]: the status in $status, the headers in $work/headers, the body with its HTML entities undone in $work/body
fetch() {
    status=$(curl -s -o "$work/raw" -D "$work/headers" -w '%{http_code}' -b "$work/cookies" -c "$work/cookies" "$@")
    python3 -c 'import html, sys; sys.stdout.write(html.unescape(sys.stdin.read()))' < "$work/raw" > "$work/body"
}
has() { grep -qF -- "$1" "$work/body"; }
location() { sed -n 's/^Location: \(.*\)\r$/\1/p' "$work/headers"; }

# login URL USER PASSWORD: opens the login page at URL and posts its form
login() {
    fetch "$1"
    local state validation
    state=$(sed -n 's/.*id="__VIEWSTATE" value="\([^"]*\)".*/\1/p' "$work/body")
    validation=$(sed -n 's/.*id="__EVENTVALIDATION" value="\([^"]*\)".*/\1/p' "$work/body")
    fetch "$1" --data-urlencode "__VIEWSTATE=$state" --data-urlencode "__EVENTVALIDATION=$validation" \
        --data-urlencode "txtUsuario=$2" --data-urlencode "txtSenha=$3" --data-urlencode "btnEntrar=Entrar"
}

# page | query | report file | data source=connection, ... | parameter:value as shown, ...
pages=$(cat <<'PAGES'
CartaoDizimista||CartaoDizimista.trdx|GV_DS_DadosMembro=bradator_cafinpi|
CartaoDizimoFrente||CartaoDizimoFrente.trdx|GV_DS_DadosMembros=idpbam_cafinpi|
CartaoDizimoVerso||CartaoDizimoVerso.trdx|GV_DS_Dados=bradator_cafinpi|
EntradaMembroSemanal|?Paramigreja=Sede%20Central&ParamCNPJ=12.345.678/0001-90|EntradaMembroSemanal.trdx|GV_DS_DadosLancamento=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_DadosCentroCusto=bradator_cafinpi|Paramigreja:"Sede Central",ParamCNPJ:"12.345.678/0001-90",ParamJurisdicao:""
MovAnualCentroCusto||MovAnualCentroCusto.trdx|GV_DS_DadosLancamentoCC=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi|
ReciboEntrada|?ParamIDLancamento=41|ReciboEntrada.trdx|GV_DS_DadosLancamento=idpbam_cafinpi|ParamIDLancamento:41
ReciboSaida|?ParamIdLancamento=17|ReciboSaida.trdx|GV_DS_=bradator_cafinpi|ParamIdLancamento:17
RelCaixaDiario||RelCaixaDiario.trdx|GV_DS_DADOS=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_AcumuladoMes=bradator_cafinpi|
RelCategoria||RelCategoria.trdx|GV_DS_RelCategoria=bradator_cafinpi|
RelCentroCusto||RelCentroCusto.trdx|GV_DS_RelCentroCusto=idpbam_cafinpi|
RelContabil|?ParamIgreja=Sede&ParamAno=2025&ParamMes=12|RelContabil.trdx|GV_DS_teste=bradator_cafinpi|ParamIgreja:"Sede",ParamAno:2025,ParamMes:12
RelContas||RelContas.trdx|GV_DS_RelContas=idpbam_cafinpi|
RelContasaPagar||RelContasaPagar.trdx|GV_DS_DadosLancamento=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_DadosCC=bradator_cafinpi|
RelContasaReceber||RelContasaReceber.trdx|GV_DS_DadosContaReceber=idpbam_cafinpi,GV_DS_DadosIgreja=idpbam_cafinpi,GV_DS_=idpbam_cafinpi|
RelContreDiziomOfertante||RelControleDizimistaOfertantes.trdx|GV_DS_DadosDizimistas=idpbam_cafinpi,GV_DS_DadosCelulas=idpbam_cafinpi|
RelControleDizimista|?ParamIDMembro=305|RelControleDizimista.trdx|GV_DS_DadosDizimista=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi|ParamIDMembro:305
RelCorrentistas||RelCorrentistas.trdx|GV_DS_RelCorrentistas=bradator_cafinpi|
RelEntradaMembros||RelEntradaMembros.trdx|GV_DS_DadosMembos=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi|
RelEscEstadual||RelEscEstadual.trdx|GV_DS_DadosFechamento=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_DadosAcumulado=bradator_cafinpi,GV_DS_SaldoBanco=bradator_cafinpi,GV_DS_DadosDizam=bradator_cafinpi|
RelFechamentoCaixa|?ParamAno=2024&ParamMes=6|RelFechamentoCaixa.trdx|GV_DS_DadosFechamento=idpbam_cafinpi,GV_DS_DadosIgreja=idpbam_cafinpi,GV_DS_DadosAcumulado=idpbam_cafinpi,GV_DS_SaldoBanco=idpbam_cafinpi,GV_DS_DadosDizam=idpbam_cafinpi,GV_DS_DadosRelEsc=idpbam_cafinpi,GV_DS_DadosLancamento=idpbam_cafinpi|ParamAno:2024,ParamMes:6
RelGrupoCategoria||RelGrupoCategoria.trdx|GV_DS_RelGrupoCategoria=bradator_cafinpi|
RelLancamentos|?ParamAno=2023&ParamMes=1|RelLancamentos.trdx|GV_DS_RelLancamentos=idpbam_cafinpi,GV_DS_DadosCentroCusto=idpbam_cafinpi,GV_DS_DadosIgreja=idpbam_cafinpi,GV_DS_DadosCategoria=idpb_AM|ParamAno:2023,ParamMes:1
RelMovConta||RelMovConta.trdx|GV_DS_Dados Lançamento=idpbam_cafinpi,GV_DS_Dados Igreja=idpbam_cafinpi,GV_DS_=idpbam_cafinpi,GV_DS_AcumuladoMes=idpbam_cafinpi|
RelMovContaMensal|?ParamAno=2024&ParamMes=2|RelMovContaMensal.trdx|GV_DS_DadosLancamento=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_DadosSaldoAnterior=bradator_cafinpi,GV_DS_DadosMesSaldo=bradator_cafinpi|ParamAno:2024,ParamMes:2
RelMovMensalCentroCusto|?ParamAno=2022&ParamMes=11|RelMovMensalCentroCusto.trdx|GV_DS_DadosLancamento=bradator_cafinpi,GV_DS_DadosIgreja=bradator_cafinpi,GV_DS_DadosAcumuladoMes=bradator_cafinpi,GV_DS_DadosSaldoConta=bradator_cafinpi,GV_DS_DadosCentrodeCusto=bradator_cafinpi,GV_DS_DadosLancamentoCC=bradator_cafinpi|ParamAno:2022,ParamMes:11
RelMovMensalCentroCusto|?ParamAno=abc&ParamMes=4|RelMovMensalCentroCusto.trdx||ParamAno:0,ParamMes:4
RelSinteticosGrupo||RelSinteticosGrupo.trdx|GV_DS_DadosLancamento=bradator_cafinpi|
RelTransferencias||RelTranferencias.trdx|GV_DS_RelTranferencias=idpbam_cafinpi|
SubRelatorioFechamentoCaixa|?ParamAno=2024&ParamMes=7|SubRelatorioFechamentoCaixa.trdx|GV_DS_DadosSub=idpbam_cafinpi,GV_DS_DadosDizam=idpbam_cafinpi,GV_DS_DadosLanc=idpbam_cafinpi|ParamAno:2024,ParamMes:7
capaEnvelope||capaEnvelope.trdx|GV_DS_DadosMembro=bradator_cafinpi|
PAGES
)

leaked=""
while IFS='|' read -r page query _; do
    fetch "$site/Reports/$page.aspx$query"
    case "$status $(location)" in
        "302 /Login.aspx?ReturnUrl=%2fReports%2f$page.aspx"*) has GV_REPORT_CONFIGURATION && leaked+=" $page" ;;
        *) leaked+=" $page($status)" ;;
    esac
done <<< "$pages"
if [ -z "$leaked" ]; then pass "gate: not signed in, every report page redirects to the login page with its address and nothing of the report"
else fail "gate" "not sent to the login page, or the report source follows the redirect:$leaked"
fi

report=/Reports/RelLancamentos.aspx?ParamAno=2024\&ParamMes=3
fetch "$site$report"
login_url=$(location)

login "$site$login_url" tesouraria wrong
refused=$(has "Usuário ou senha inválidos." && echo yes)
fetch "$site$report"
if [ "$refused" = yes ] && [ "$status" = 302 ]; then pass "login: a wrong password is refused and signs no one in"
else fail "login" "a wrong password: message '${refused:-none}', report page then answers $status"
fi

login "$site$login_url" tesouraria dizimo2026
back=$(location)
fetch "$site$back"
if [ "$back" = "$report" ] && [ "$status" = 200 ] && has GV_REPORT_CONFIGURATION; then pass "login: the right password returns to the page asked for, which opens"
else fail "login" "the right password went to '$back', which answered $status"
fi

while IFS='|' read -r page query file sources params; do
    fetch "$site/Reports/$page.aspx$query"
    missing=""
    has "\"ReportFile\":\"~/Relatorios/$file\"" || missing+=" $file"
    IFS=, read -ra list <<< "$sources"
    for source in "${list[@]}"; do
        has "\"DataSourceName\":\"${source%%=*}\",\"ConnectionName\":\"${source#*=}\"" || missing+=" $source"
    done
    IFS=, read -ra list <<< "$params"
    for param in "${list[@]}"; do
        has "\"GV_PARAM_${param%%:*}\":${param#*:}" || missing+=" $param"
    done
    if [ "$status" = 200 ] && [ -z "$missing" ]; then pass "$page$query"
    else fail "$page$query" "status $status, missing:$missing"
    fi
done <<< "$pages"

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
