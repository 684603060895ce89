#!/usr/bin/env bash
# Galratix：./run.sh install | test | start
#   install  安装所需的 Debian 包，还原 NuGet 和 npm 包
#   test     编译，启动 MariaDB、SQL Server 替身、maildev 和网站，运行全部测试，然后停止它们
#   start    编译，启动同样的服务器并一直运行，Ctrl+C 停止
set -e
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
export MONO_IOMAP=all
PIDS=()

install() {
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel mono-fastcgi-server4 nginx-light libgdiplus fonts-dejavu-core mariadb-server
    (cd stubs && npm ci --no-audit --no-fund)
    dotnet restore Galratix.slnx
    dotnet restore stubs/TdsServer
    dotnet restore tests/Galratix.Tests
    dotnet restore example
}

build() {
    dotnet build Galratix.slnx -nologo -v q
    dotnet build stubs/TdsServer -nologo -v q
}

wait_port() {
    for _ in $(seq 1 100); do
        (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.2
    done
    echo "port $1 did not open" >&2
    return 1
}

start_servers() {
    mkdir -p "$RUN/tmp"
    local new=
    if [ ! -d "$RUN/mariadb" ]; then
        mariadb-install-db --user=root --datadir="$RUN/mariadb" --auth-root-authentication-method=normal > "$RUN/mariadb-install.log"
        new=1
    fi
    mariadbd --no-defaults --user=root --datadir="$RUN/mariadb" --socket="$RUN/mariadb.sock" --pid-file="$RUN/mariadb.pid" \
        --bind-address=127.0.0.1 --port=13306 --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        --log-error="$RUN/mariadb.log" &
    PIDS+=($!)
    wait_port 13306
    [ -z "$new" ] || mariadb --socket="$RUN/mariadb.sock" -uroot < web/App_Data/schema.sql
    dotnet stubs/TdsServer/bin/Debug/net10.0/TdsServer.dll 14330 "Server=127.0.0.1;Port=13306;User ID=root;Database=galratix" > "$RUN/tds.log" 2>&1 &
    PIDS+=($!)
    stubs/node_modules/.bin/maildev --smtp 2525 --web 1080 --ip 127.0.0.1 > "$RUN/maildev.log" 2>&1 &
    PIDS+=($!)
    fastcgi-mono-server4 /applications=/:"$ROOT/web" /socket=tcp:127.0.0.1:9000 > "$RUN/fastcgi.log" 2>&1 &
    PIDS+=($!)
    nginx -p "$RUN/" -c "$ROOT/nginx.conf" &
    PIDS+=($!)
    wait_port 14330
    wait_port 2525
    wait_port 9000
    wait_port 8080
}

trap 'exit 130' INT TERM

stop_servers() {
    [ ${#PIDS[@]} -eq 0 ] || kill "${PIDS[@]}" 2>/dev/null || true
    wait 2>/dev/null || true
}

case "$1" in
    install)
        install
        ;;
    test)
        build
        trap stop_servers EXIT
        start_servers
        dotnet test tests/Galratix.Tests -nologo
        ;;
    start)
        build
        trap stop_servers EXIT
        start_servers
        echo "网站:   http://127.0.0.1:8080/index.htm"
        echo "邮件:   http://127.0.0.1:1080/"
        wait
        ;;
    *)
        echo "usage: ./run.sh install|test|start" >&2
        exit 2
        ;;
esac
