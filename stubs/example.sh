#!/usr/bin/env bash
# Starts the video site's stand-in (stubs/nicosite.py, not the site) on port 8901 with the account
# user@example.jp / secret and the mylist http://www.nicovideo.jp/mylist/1 of three videos made
# here, then the program with http_proxy pointing at the stand-in.
set -e
cd "$(dirname "$0")/.."
data=$(mktemp -d)
mkdir -p "$data/mylist" "$data/video"
printf 'sm1 はじめての動画\nsm2 二本目: 使えない文字*?を含むタイトル\nsm3 %s\n' "$(printf '長%.0s' $(seq 60))" > "$data/mylist/1"
for id in sm1 sm2 sm3; do head -c 2000000 /dev/urandom > "$data/video/$id"; done
python3 stubs/nicosite.py 8901 user@example.jp secret "$data" &
stub=$!
trap 'kill $stub; rm -rf "$data"' EXIT
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/8901) 2>/dev/null && break; sleep 0.2; done
http_proxy=http://127.0.0.1:8901 ./start.sh
