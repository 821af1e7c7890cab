#!/bin/bash
# ここでの起動: スタブの Chrome とダウンロードサイトを用意して、Mono でプログラムを起動する。
# 使い方: stubs/start.sh APPNAME   (Chrome のバージョンは CHROME_VERSION で変えられる)
set -e
cd "$(dirname "$0")/.."
dotnet build src/GetChromeDriver.csproj -c Release -v q -nologo
out=src/bin/Release/net48
version=${CHROME_VERSION:-120.0.6099.109}
stubs/chrome/register.sh "$version"
site=$(mktemp -d)
# 仮のドライバー(乱数のバイト列)。19584 バイト以下の zip は「見付からない」扱いなので、それより大きくする
head -c 40000 /dev/urandom > "$site/chromedriver.exe"
stubs/site/publish.sh "${version%%.*}" "$site/chromedriver.exe" "$site"
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$site" > /dev/null 2>&1 &
trap "kill $!; rm -rf $site" EXIT
sed -i 's|"DownloadBaseUrl" value="[^"]*"|"DownloadBaseUrl" value="http://127.0.0.1:8765/"|' $out/GetChromeDriver.exe.config
MONO_IOMAP=all mono $out/GetChromeDriver.exe "$@"
