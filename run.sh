#!/bin/bash
# The back end's commands, run as root from the checkout on Debian 12 with the .NET SDK. Each one first installs
# what is missing, starts MariaDB, loads both schemas afresh and builds the solution.
#   bash run.sh test      all tests; the pages' host is started for them and stopped after
#   bash run.sh start     the console program DataMapperStart (005)
#   bash run.sh web       the Person page (006) and the account page (004), until Ctrl-C
#   bash run.sh examples  the MariaDB libraries' example: DBAccess (003), AccountService (002), UserBll (008)
#   bash run.sh sqlite    the SQLite import example (009)
set -e
cd "$(dirname "$0")"
# The parts name one config file in several cases (SqlMap.config, sqlmap.config, sqlMap.Config).
export MONO_IOMAP=all
packages="mono-complete mono-fastcgi-server4 nginx-light mariadb-server sqlite3"
out=bin/Debug/net48
web=/tmp/backend-web

setup() {
    dpkg -s $packages > /dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
    service mariadb start
    mysql -e "CREATE DATABASE IF NOT EXISTS backend CHARACTER SET utf8mb4;
        CREATE USER IF NOT EXISTS backend@localhost IDENTIFIED BY 'backend'; GRANT ALL ON backend.* TO backend@localhost"
    mysql backend < schema.sql
    dotnet build Backend.slnx
    for dir in SqliteExample/$out tests/Sqlite.Tests/$out; do
        rm -f $dir/Area.db
        sqlite3 $dir/Area.db < 009_SqliteMyBatisService/Area.sql
    done
}

# fastcgi-mono-server4 behind nginx: http://localhost:8080/person/Default.aspx (006), http://localhost:8080/account/default.aspx (004).
start_web() {
    mkdir -p $web
    cat > $web/nginx.conf <<END
pid $web/nginx.pid;
error_log $web/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
END
    fastcgi-mono-server4 /applications=/person:$PWD/006_IBatisNetDemo,/account:$PWD/004_IBatisNetDemoWeb /socket=tcp:127.0.0.1:9000 &
    host=$!
    nginx -c $web/nginx.conf
    trap "kill $host; nginx -c $web/nginx.conf -s stop" EXIT
    for i in $(seq 60); do curl -sf -o /dev/null http://localhost:8080/person/Default.aspx && break; sleep 1; done
}

setup
case "$1" in
    test) start_web; dotnet test Backend.slnx --no-build ;;
    start) cd 005_DataMapperStart/$out && mono DataMapperStart.exe ;;
    web) start_web; echo "Serving; Ctrl-C stops."; wait $host ;;
    examples) cd Examples/$out && mono Examples.exe ;;
    sqlite) cd SqliteExample/$out && mono SqliteExample.exe ;;
    *) echo "usage: bash run.sh test|start|web|examples|sqlite"; exit 2 ;;
esac
