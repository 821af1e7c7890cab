#!/bin/bash
# Chrome の代わり(スタブ)。Chrome のインストールが書くバージョン情報を、現在のユーザーの
# レジストリ(Mono では $HOME/.mono/registry)に書き込む。
# 使い方: stubs/chrome/register.sh VERSION
csharp -e "var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\\Google\\Update\\Clients\\{8A69D345-D564-463c-AFF1-A69D9E530F96}\"); k.SetValue(\"name\", \"Google Chrome\"); k.SetValue(\"pv\", \"$1\"); k.Close();"
