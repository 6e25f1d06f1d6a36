#!/usr/bin/env bash
# End-to-end: builds the site, starts it on 127.0.0.1 with a fresh database and drives it with curl.
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/src" -c Release -nologo -v q || exit 1
dir=$(mktemp -d) url=http://127.0.0.1:5123 pass=0 fail=0
(cd "$dir" && exec dotnet "$root/src/bin/Release/net10.0/CyleLio.Web.dll" --urls $url >log 2>&1) & pid=$!
trap 'kill $pid; rm -rf "$dir"' EXIT
for i in $(seq 60); do curl -s -o /dev/null $url/ && break; sleep 1; done

ok() { if (( $? == 0 )); then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
# Posts a page's form as a browser would, with its antiforgery token and the cookies in jar $1.
post() {
    local token=$(curl -s -b $1 -c $1 "$url$2" | grep -o '__RequestVerificationToken" type="hidden" value="[^"]*' | sed 's/.*value="//')
    curl -s -b $1 -c $1 "$url$2" --data-urlencode "__RequestVerificationToken=$token" -d Input.Password=Pass-w0rd "${@:3}"
}
register() { post "$dir/$1" /Account/Register -d Input.Email=$1@example.com -d Input.ConfirmPassword=Pass-w0rd -L; }

[[ $(curl -s -o /dev/null -w '%{redirect_url}' $url/Account/UserList) == $url/Identity/Account/Login?ReturnUrl=%2FAccount%2FUserList ]]
ok "a visitor is sent to sign in"
[[ $(register ann) == *'<td'*ann@example.com* ]]; ok "a registered user is signed in and shown in the list"
register bob >/dev/null
[[ $(post "$dir/c" "/Identity/Account/Login?ReturnUrl=%2FAccount%2FUserList" -d Input.Email=ann@example.com -o /dev/null -w '%{redirect_url}') == $url/Account/UserList ]]
ok "signing in leads back to the list"
list=$(curl -s -b "$dir/c" $url/Account/UserList)
[[ $list == *ann@example.com* && $list == *bob@example.com* ]]; ok "the list shows every user"

echo "$pass passed, $fail failed"
[[ $fail == 0 ]]
