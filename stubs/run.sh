#!/usr/bin/env bash
# Starts Dinner Timer Lite with its stand-ins on 127.0.0.1: the Twitter status-update service
# (stubs/twitter_service.py, port 8765) and the update server (stubs/update served on port 8766).
# The program runs from bin/run, a copy of the build whose .config points at the stand-ins.
# Statuses the stand-in accepts are logged to $TWITTER_LOG (default /tmp/dinnertimer-twitter.log).
set -e
cd "$(dirname "$0")/.."
TWITTER_LOG=${TWITTER_LOG:-/tmp/dinnertimer-twitter.log}
dotnet build DinnerTimerLite.csproj -nologo -v q
rm -rf bin/run && cp -r bin/Debug/net48 bin/run
sed -i -e 's#http://twitter.com/#http://127.0.0.1:8765/#' \
       -e 's#http://www.timer-app.example/#http://127.0.0.1:8766/#' bin/run/DinnerTimerLite.exe.config
python3 stubs/twitter_service.py 8765 "$TWITTER_LOG" &
twitter=$!
python3 -m http.server 8766 --bind 127.0.0.1 --directory stubs/update >/dev/null 2>&1 &
update=$!
trap 'kill $twitter $update 2>/dev/null' EXIT
if [ -n "$DISPLAY" ]; then
  MONO_IOMAP=all mono bin/run/DinnerTimerLite.exe "$@"
else
  MONO_IOMAP=all xvfb-run -a mono bin/run/DinnerTimerLite.exe "$@"
fi
