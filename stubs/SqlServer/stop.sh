#!/bin/bash
# Stand-in for SQL Server: stops the TDS stand-in started by start.sh (MariaDB is left running;
# stop it with `service mariadb stop` when wanted).
RUN="${SQLSTANDIN_RUN:-/tmp/sqlserver-standin}"
if [ -f "$RUN/standin.pid" ]; then
    kill "$(cat "$RUN/standin.pid")" 2>/dev/null
    rm -f "$RUN/standin.pid"
fi
