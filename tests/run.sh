#!/bin/bash
# テスト: ビルドした exe を Xvfb 上の Mono で動かし、利用者と同じように操作する。
# 使い方: bash tests/run.sh
cd "$(dirname "$0")/.."
[ -n "$DISPLAY" ] || exec xvfb-run -a -s "-screen 0 1024x768x24" bash "$0"
dotnet build src/GetChromeDriver.csproj -c Release -v q -nologo || exit 1
export MONO_IOMAP=all
site=$(mktemp -d)
python3 -m http.server 8766 --bind 127.0.0.1 --directory "$site" > /dev/null 2>&1 &
trap "kill $!; rm -rf $site" EXIT
passed=0
failed=0

check() {
    if eval "$2"; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "NG: $1"; fi
}

# 名前が $1 の見えるウィンドウを待ち(tries 回まで)、その ID を出す
win() {
    for i in $(seq ${tries:-100}); do
        for w in $(xdotool search --onlyvisible --name . 2>/dev/null); do
            [ "$(xdotool getwindowname $w 2>/dev/null)" = "$1" ] && echo $w && return 0
        done
        sleep 0.2
    done
    return 1
}

# ボタン $1 のダイアログで Return を押す
press() {
    w=$(win "$1") || return 1
    xdotool key --window $w Return 2>/dev/null
    return 0
}

# 自分の HOME とビルド出力の複製で起動する(引数: Chrome のバージョン(空なら未登録), exe への引数...)
launch() {
    kill $pid 2>/dev/null && wait $pid
    home=$(mktemp -d)
    app=$home/app
    cp -r src/bin/Release/net48 $app
    rm -f $app/chromedriver.exe
    sed -i 's|"DownloadBaseUrl" value="[^"]*"|"DownloadBaseUrl" value="http://127.0.0.1:8766/"|' $app/GetChromeDriver.exe.config
    [ -z "$1" ] || HOME=$home stubs/chrome/register.sh "$1"
    shift
    HOME=$home mono $app/GetChromeDriver.exe "$@" &
    pid=$!
}

ended() {
    for i in $(seq 50); do kill -0 $pid 2>/dev/null || return 0; sleep 0.2; done
    return 1
}

# 実行をクリックし、バージョンの表示と「更新しますか」に Return で答える
update() {
    xdotool mousemove --window $(win 実行) 10 10 click 1
    press OK
    press Yes
}

# 公開する仮のドライバー(19584 バイトより大きい)
head -c 30000 /dev/urandom > $site/driver

# 起動: 引数がなければメッセージを出して終わり、アプリ名があればメイン画面を開く
launch ""
check "引数なしは 直接実行できません。 を出す" "press OK"
check "引数なしは閉じると終了する" ended
launch "" MyApp
check "アプリ名ありはメイン画面を開く" "win 'chromedriverの更新 ---norrirex' > /dev/null && win 実行 > /dev/null"

# 更新: 115 以降は chromedriver-win32\ から、それより前は zip の直下から exe のフォルダへ
for version in 120.0.6099.109 114.0.5735.90; do
    stubs/site/publish.sh ${version%%.*} $site/driver $site
    launch $version MyApp
    update
    press OK
    check "$version: 更新が完了して閉じる" ended
    check "$version: 公開したドライバーが exe のフォルダに届く" "cmp -s $site/driver $app/chromedriver.exe"
done

# メッセージ A: 19584 バイト以下の zip は見付からない扱い
head -c 100 /dev/urandom > $site/small
stubs/site/publish.sh 121 $site/small $site
launch 121.0.6167.85 MyApp
update
press OK
check "小さい zip はドライバーを置かない" "[ ! -e $app/chromedriver.exe ] && [ -e $home/SolreZo/MyApp/chromedriver_win32.zip ]"
check "小さい zip のあとも開いたまま" "! ended"

# メッセージ B: 公開されていないバージョンはダウンロードできない
launch 122.0.6261.57 MyApp
update
press OK
check "公開されていないバージョンではドライバーを置かない" "[ ! -e $app/chromedriver.exe ] && [ ! -e $home/SolreZo/MyApp/chromedriver_win32.zip ]"
check "公開されていないバージョンのあとも開いたまま、更新中は閉じる" "! ended && ! tries=1 win 更新中"
kill $pid

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
