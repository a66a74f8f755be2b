# Builds the site and serves it at http://127.0.0.1:8080/: fastcgi-mono-server4 behind nginx.
set -e
dotnet build src/iserve_dw_website
fastcgi-mono-server4 /socket=tcp:127.0.0.1:9000 /applications=/:src/iserve_dw_website &
echo $! > fastcgi.pid
nginx -p "$PWD" -c nginx.conf
