# Builds and serves the site, then checks the count stock config page's jobs through nginx with curl.
sh serve.sh || exit 1
page=http://127.0.0.1:8080/inventory/countstockconfig.aspx
dir=src/iserve_dw_website
passed=0 failed=0
check() {
    if printf '%s' "$2" | grep -qF -- "$3"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
i=0
until curl -sf -o /dev/null "$page" || [ $i -ge 90 ]; do i=$((i + 1)); sleep 2; done

shop=$(sed -n 's/.*"DBShopID" value="\([0-9]*\)".*/\1/p' $dir/web.config)
check "require_var" "$(curl -s "$page?StaffID=3&StaffRoleID=2&LangID=1")" \
    "<script type=\"text/javascript\"> require_var = {\"staffId\":3,\"staffRole\":2,\"dbShopId\":$shop,\"langId\":1}</script>"

for lang in 1 2; do
    body=$(curl -s "$page?StaffID=3&StaffRoleID=2&LangID=$lang")
    while read -r label; do check "LangID=$lang $label" "$body" "$label"; done <<END
$(awk -F'"' -v l=$lang '$8 == l { split($9, t, /[<>]/); print "lbl_" $4 "_" ++n[$4] "\">" t[2] "<" }' $dir/Resources/Language_03.xml)
END
done

for query in 'StaffID=S1&StaffRoleID=2' 'StaffID=3&StaffRoleID=R1'; do
    check "ids written only as numbers: $query" "$(curl -s "$page?$query&LangID=1" | grep -c 'require_var = .*:[SR]1')" 0
done

for query in 'StaffRoleID=2&LangID=1' 'StaffID=3&LangID=1' 'StaffID=3&StaffRoleID=2'; do
    check "redirect without all three: $query" "$(curl -s -D - -o /dev/null "$page?$query")" "Location: /Login.aspx"
done

nginx -p "$PWD" -c nginx.conf -s stop
kill $(cat fastcgi.pid)
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
