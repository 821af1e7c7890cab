#!/bin/bash
# ダウンロードサイトの代わり(スタブ)。サイトと同じ形で chromedriver を zip に詰め、
# FOLDER/ChromeDriver/V<MAJOR>/chromedriver_win32.zip に置く。FOLDER は python3 -m http.server で配る。
# zip の中は、115 以降は chromedriver-win32/chromedriver.exe、それより前は直下の chromedriver.exe。
# 使い方: stubs/site/publish.sh MAJOR DRIVERFILE FOLDER
set -e
work=$(mktemp -d)
inner=$work
if [ "$1" -ge 115 ]; then
    inner=$work/chromedriver-win32
    mkdir "$inner"
fi
cp "$2" "$inner/chromedriver.exe"
mkdir -p "$3/ChromeDriver/V$1"
zip=$(cd "$3/ChromeDriver/V$1" && pwd)/chromedriver_win32.zip
rm -f "$zip"
(cd "$work" && python3 -m zipfile -c "$zip" *)
rm -rf "$work"
