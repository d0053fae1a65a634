#!/usr/bin/env bash
# Stand-in for the file transfer web service: starts fastcgi-mono-server4 and nginx in the
# background and returns once the service answers.
cd "$(dirname "$0")"
url=http://localhost/fileXferWebService/fileXferService.asmx
curl -sf "$url" > /dev/null && exit 0
setsid fastcgi-mono-server4 /applications=/fileXferWebService:"$PWD" /socket=tcp:127.0.0.1:9000 > /tmp/fileXfer-fastcgi.log 2>&1 &
nginx -c "$PWD/nginx.conf" || exit 1
for i in $(seq 60)
do
  curl -sf "$url" > /dev/null && exit 0
  sleep 1
done
exit 1
