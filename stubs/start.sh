#!/bin/bash
# Brings up what the program's DataConnector needs on a machine with no SQL Server:
# a local Kerberos realm (for Trusted_Connection), PostgreSQL with the project's functions,
# and stubs/SqlServer, the TDS stand-in that answers for <host>\SQLEXPRESS.
# Idempotent; run as root.  Settings: BDR_TDS_PORT (default 14330), BDR_PG, BDR_TDS_TRACE=1.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd); repo=$(dirname "$here")
run=$here/.run; mkdir -p "$run"
port=${BDR_TDS_PORT:-14330}
realm=BDR.LOCAL
host=$(hostname); fqdn=$(hostname -f 2>/dev/null || hostname); me=$(id -un)
db=CASHTRACKERTITHEACCOUNTS

# ---- Kerberos: realm with the KDC here, principals for us and for the SQL Server service.
# Mono's client asks for MSSQLSvc/<host name as resolved>:sqlexpress (instance lower-cased).
krb5conf="[libdefaults]
    default_realm = $realm
    dns_lookup_realm = false
    dns_lookup_kdc = false
    rdns = false
    udp_preference_limit = 1
[realms]
    $realm = {
        kdc = 127.0.0.1
        admin_server = 127.0.0.1
    }
[domain_realm]
    $host = $realm
    $fqdn = $realm
    localhost = $realm"
kdcconf="[kdcdefaults]
    kdc_ports = 88
    kdc_tcp_ports = 88
[realms]
    $realm = {
        database_name = /var/lib/krb5kdc/principal
        key_stash_file = /etc/krb5kdc/stash
        acl_file = /etc/krb5kdc/kadm5.acl
        max_life = 24h 0m 0s
        max_renewable_life = 7d 0h 0m 0s
    }
[logging]
    kdc = FILE:/var/log/krb5kdc.log"
[ "$(cat /etc/krb5.conf 2>/dev/null)" = "$krb5conf" ] || echo "$krb5conf" > /etc/krb5.conf
mkdir -p /etc/krb5kdc /var/lib/krb5kdc
[ "$(cat /etc/krb5kdc/kdc.conf 2>/dev/null)" = "$kdcconf" ] || echo "$kdcconf" > /etc/krb5kdc/kdc.conf
touch /etc/krb5kdc/kadm5.acl
if [ ! -e /var/lib/krb5kdc/principal ]; then
    kdb5_util create -s -r "$realm" -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
fi
pgrep -x krb5kdc >/dev/null || krb5kdc
for p in "$me" "MSSQLSvc/$host:sqlexpress" "MSSQLSvc/$fqdn:sqlexpress"; do
    kadmin.local -q "getprinc $p" 2>/dev/null | grep -q '^Principal:' ||
        kadmin.local -q "addprinc -randkey $p" >/dev/null 2>&1
done
keytab=$run/$me.keytab
[ -s "$keytab" ] || kadmin.local -q "ktadd -k $keytab $me" >/dev/null
if ! { klist -s 2>/dev/null && klist 2>/dev/null | grep -q "@$realm"; }; then
    for _ in $(seq 50); do kinit -k -t "$keytab" "$me" 2>/dev/null && break; sleep 0.2; done  # KDC may still be starting
    klist -s || kinit -k -t "$keytab" "$me"
fi

# ---- PostgreSQL: cluster up, a superuser role for us, the database, the project's SQL
pg_lsclusters -h | grep -q '^15 *main ' || pg_createcluster 15 main >/dev/null
pg_lsclusters -h | grep -q '^15 *main .* online' || pg_ctlcluster 15 main start
aspg() { runuser -u postgres -- "$@"; }
[ "$(aspg psql -tAc "select 1 from pg_roles where rolname='$me'")" = 1 ] ||
    aspg psql -qc "create role \"$me\" superuser login"
[ "$(aspg psql -tAc "select 1 from pg_database where datname='$db'")" = 1 ] ||
    aspg createdb -O "$me" -E UTF8 -T template0 "$db"
shopt -s nullglob
sqls=("$repo"/Database/*.sql)
if [ ${#sqls[@]} -gt 0 ]; then
    printf '%s\0' "${sqls[@]}" | LC_ALL=C sort -z | while IFS= read -r -d '' f; do
        PGOPTIONS="-c client_min_messages=warning" psql -q -v ON_ERROR_STOP=1 -d "$db" -f "$f" >/dev/null || { echo "loading $f failed" >&2; exit 1; }
    done
fi

# ---- The SQL Server stand-in
up() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }
if ! up; then
    dotnet build "$here/SqlServer" -c Release -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log"; exit 1; }
    BDR_TDS_PORT=$port nohup dotnet "$here/SqlServer/bin/Release/net10.0/SqlServer.dll" >>"$run/sqlserver.log" 2>&1 &
    echo $! > "$run/sqlserver.pid"
    for _ in $(seq 100); do up && break; sleep 0.2; done
    up || { tail -20 "$run/sqlserver.log"; echo "SQL Server stand-in did not come up" >&2; exit 1; }
fi
echo "up: $host\\SQLEXPRESS -> TCP $port (pid $(cat "$run/sqlserver.pid" 2>/dev/null)), PostgreSQL database $db, Kerberos $me@$realm; log $run/sqlserver.log"
