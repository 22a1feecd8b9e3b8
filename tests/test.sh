#!/usr/bin/env bash
# Tests each job through the real host, on a copy of src/.
cd "$(dirname "$0")/.."
site=$(mktemp -d); cp -r src/. "$site"
export PORT=${PORT:-8090}
setsid ./start.sh "$site" > "$site/host.log" 2>&1 &
host=$!
trap 'kill -- -$host; wait; rm -rf "$site"' EXIT
url=http://127.0.0.1:$PORT/changeptn.aspx u=ChangePTNUC%24 pass=0 fail=0
ok() { if [ $? = 0 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
has() { grep -q -- "$1" <<<"$page"; }
get() { page=$(curl -s -b "$site/jar" -c "$site/jar" -A "${1:-Mozilla/5.0 (X11)}" "$url" "${@:2}"); }
value() { sed -n "s/.*id=\"$1\"\( value=\"\|>\)\([^\"<]*\).*/\2/p" <<<"$page"; }
post() { # button, user ID, old PTN, new PTN, confirm PTN, captcha answer (default: the one shown)
  get "" --data-urlencode "__VIEWSTATE=$(value __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(value __EVENTVALIDATION)" \
    -d "$1=$1&${u}txtUserID=$2&${u}txtOldPTN=$3&${u}txtNewPTN=$4&${u}txtConfirmPTN=$5&${u}txtCaptcha=${6-$(value ChangePTNUC_lblCaptcha)}"
}
for i in $(seq 60); do get; has form1 && break; sleep 1; done

has 'id="divLogin"' && has 'href="css/Common.css"' && has 'lblCaptcha">[0-9]\{5\}<' && has vkBox && has spnVKCaption \
  && has 'maxlength="8" name="ChangePTNUC$txtNewPTN"' && ! has 'Change PTN</a>'; ok "desktop page"
echo changed > "$site/LoginDivs.htm"; get
has 'id="divLogin"' && ! has changed; ok "login fragment served from the cache"
get 'iPhone Mobile'
has 'href="changeptn.aspx">Change PTN</a>' && ! has lblCaptcha && ! has vkBox.value; ok "phone page"

get
post btnSubmit DEMO01 1234 5678 5678
has 'divMsg" style="display:block' && has 'Your PTN has been changed.' && has "AutoFocus('ChangePTNUC_txtOldPTN')"; ok "change"
post btnSubmit DEMO01 1234 4321 4321
has 'The user ID or the old PTN is not correct.'; ok "old PTN refused after the change"
post btnSubmit DEMO01 5678 "" 4321
has 'Enter the new PTN.' && has differ && has 'lblLogonMsg"></span>'; ok "empty field"
post btnSubmit DEMO01 5678 4321 4321 1
has 'The captcha is not correct.' && has 'lblLogonMsg"></span>'; ok "wrong captcha"
grep -q '^DEMO01,5678$' "$site/App_Data/Accounts.txt"; ok "store kept after refused changes"

shown=$(value ChangePTNUC_lblCaptcha)
post btnClear DEMO01 4321 "" "" 1
! has "lblCaptcha\">$shown<" && ! has 'value="DEMO01"' && ! has 'value="1"' && has 'lblLogonMsg"></span>'; ok "clear"

rm "$site/App_Data/Accounts.txt"
post btnSubmit DEMO01 4321 5678 5678
has 'id="form1"' && page=$(cat "$site/App_Data/ErrorLog.txt") && has 'ChangePTN.aspx ChangePtn: ' && has '^  at '; ok "unreadable store logged"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
