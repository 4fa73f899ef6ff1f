#!/bin/bash
# Builds and serves the page (start.sh), then checks both jobs through it.
cd "$(dirname "$0")"
bash start.sh || exit 1
url=http://127.0.0.1:8080/WebForm1.aspx
passed=0 failed=0
has() { grep -q -- "$1" <<<"$page"; }
check() { if eval "$2"; then echo "ok: $1"; passed=$((passed+1)); else echo "FAIL: $1"; failed=$((failed+1)); fi; }
hidden() { grep -o "id=\"$1\" value=\"[^\"]*" <<<"$first" | sed 's/.*"//'; }
search() { page=$(curl -s -m 60 --data-urlencode "__VIEWSTATE=$(hidden __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" -d "TextBox1=$1&DropDownList1=$2&Button1=Search" $url); }
first=$(curl -s --retry 30 --retry-connrefused --retry-delay 2 $url)
page=$first
check "first load: form and empty grid" 'has TextBox1 && has "<option value=\"name\">" && has "<option value=\"phone\">" && has Button1 && ! has "<td>"'
search Ann name
check "search by name" 'has "Ann Lee" && has "Anna Park" && ! has "Bob Stone"'
search 0199 phone
check "search by phone" 'has "Bob Stone" && ! has "Ann Lee" && ! has "Anna Park"'
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
