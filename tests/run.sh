#!/bin/bash
# The combined depth page as a user reaches it, on the site that .ci/run starts.
cd "$(dirname "$0")/.."
url=http://127.0.0.1:8080 jar=$(mktemp) log=src/App_Data/ErrorLog.txt
a=divBest5Underlying b=divBest5Underlying2 pass=0 fail=0
mariadb om -e "DELETE FROM tblUnderlyingScrip WHERE sToken LIKE 't%';
INSERT INTO tblUnderlyingScrip VALUES ('1','t2','5',1,'1|11|5','Index One'), ('1','t2','5',2,'2|12|5','Index Two'), ('1','t1','5',1,'1|11|5','Index One')"
signin() { curl -s -c $jar "$url/SignIn.axd?ExchangesAllowed=$1" >/dev/null; }
get() { out=$(curl -s -b $jar -A "$2" "$url/combinedDepth.aspx?SD=$1&ScripDescription=Scrip+$1"); }
hidden() { grep -Eq "id=\"$1\"[^>]*Display:None" <<<"$out"; }
shows() { grep -q "$1" <<<"$out"; }
lines() { cat $log 2>/dev/null | wc -l; }
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAILED: $1"; fi; }

signin 1,2; get '1|t2|5' 'Mozilla/5.0 (iPhone) Mobile'
check "two underlyings, on a phone" 'shows "Index One" && shows "Index Two" && shows CSS/Info.css && shows viewport && ! hidden $a && ! hidden $b'
signin 1; get '1|t2|5'
check "second market not allowed" '! hidden $a && hidden $b && ! shows viewport'
get '1|t1|5'
check "one underlying" '! hidden $a && hidden $b'
get '1|t0|5'
check "no underlying" 'hidden $a && hidden $b'
before=$(lines); get 1
check "SD with no token" 'shows "Scrip 1" && [ $(lines) = $before ]'
rm $jar; get '1|t2|5'
check "nobody signed in" 'shows "Scrip 1|t2|5" && [ $(lines) -gt $before ] && tail -1 $log | grep -q Page_Load'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
