#!/usr/bin/env bash
# Builds and starts mylist2flvs; under Xvfb when no display is set.
set -e
cd "$(dirname "$0")"
xbuild /nologo /verbosity:quiet src/mylist2flvs.csproj
if [ -n "$DISPLAY" ]; then
	exec mono src/bin/Release/mylist2flvs.exe
fi
exec xvfb-run -a -s "-screen 0 1024x768x24" mono src/bin/Release/mylist2flvs.exe
