#!/bin/bash
# Stand-in for SQL Server: starts MariaDB on 127.0.0.1 (as root) and the TDS stand-in on
# 127.0.0.1:1433 (or the port given as $1). Run again at any time: each step is skipped when done.
# Stop with stubs/SqlServer/stop.sh.
set -e
DIR="$(cd "$(dirname "$0")" && pwd)"
PORT="${1:-1433}"
RUN="${SQLSTANDIN_RUN:-/tmp/sqlserver-standin}"
mkdir -p "$RUN"

# 1. MariaDB settings (lower_case_table_names=1 lets OITM and oitm name the same table).
CNF=/etc/mysql/mariadb.conf.d/90-sqlserver-standin.cnf
cat > "$CNF.new" <<'EOF'
# Written by stubs/SqlServer/start.sh (SQL Server stand-in).
[mysqld]
bind-address = 127.0.0.1
lower_case_table_names = 1
character-set-server = utf8mb4
collation-server = utf8mb4_general_ci
EOF
mv "$CNF.new" "$CNF"

# 2. Start MariaDB, or restart it when it runs without the settings above.
if mariadb-admin ping >/dev/null 2>&1; then
    if [ "$(mariadb -N -e 'select @@lower_case_table_names')" != "1" ]; then
        service mariadb restart
    fi
else
    service mariadb start
fi
for i in $(seq 1 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done

# 3. The account the connection strings use, and the SQL Server system databases.
mariadb <<'EOF'
CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'Demo123!';
CREATE USER IF NOT EXISTS 'sa'@'127.0.0.1' IDENTIFIED BY 'Demo123!';
ALTER USER 'sa'@'localhost' IDENTIFIED BY 'Demo123!';
ALTER USER 'sa'@'127.0.0.1' IDENTIFIED BY 'Demo123!';
GRANT ALL PRIVILEGES ON *.* TO 'sa'@'localhost' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'sa'@'127.0.0.1' WITH GRANT OPTION;
CREATE DATABASE IF NOT EXISTS master;
CREATE DATABASE IF NOT EXISTS tempdb;
EOF

# 4. Build and start the stand-in in the background.
if [ -f "$RUN/standin.pid" ] && kill -0 "$(cat "$RUN/standin.pid")" 2>/dev/null; then
    echo "SQL Server stand-in already running (pid $(cat "$RUN/standin.pid"))"
else
    dotnet build "$DIR/SqlServerStandIn.csproj" -nologo -v q -o "$RUN/bin" >"$RUN/build.log" 2>&1 \
        || { cat "$RUN/build.log"; exit 1; }
    nohup dotnet "$RUN/bin/SqlServerStandIn.dll" "$PORT" >"$RUN/standin.log" 2>&1 &
    echo $! > "$RUN/standin.pid"
fi

# 5. Wait until the port answers.
for i in $(seq 1 60); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
        echo "SQL Server stand-in on 127.0.0.1:$PORT (log $RUN/standin.log)"
        exit 0
    fi
    sleep 1
done
echo "SQL Server stand-in did not start; log:"; cat "$RUN/standin.log"; exit 1
