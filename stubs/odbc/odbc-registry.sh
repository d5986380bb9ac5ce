#!/bin/sh
# Stands in for Windows' ODBC registry keys: mirrors unixODBC's DSNs (/etc/odbc.ini) and drivers (/etc/odbcinst.ini)
# into Mono's registry (HKLM\SOFTWARE\ODBC\ODBC.INI and ODBCINST.INI). Re-runnable: it rewrites the whole ODBC key.
set -e
reg=/etc/mono/registry/LocalMachine/software/odbc
rm -rf "$reg"
mkdir -p "$reg/odbc.ini/odbc data sources" "$reg/odbcinst.ini/odbc drivers"
awk -v reg="$reg" '
function esc(s) { gsub(/&/, "\\&amp;", s); gsub(/</, "\\&lt;", s); gsub(/>/, "\\&gt;", s); gsub(/"/, "\\&quot;", s); return s }
function put(key, name, value) { vals[key] = vals[key] "<value name=\"" esc(name) "\" type=\"string\">" esc(value) "</value>\n" }
FNR == 1 { inst = (FILENAME ~ /odbcinst\.ini$/); sec = "" }
/^[ \t]*[#;]/ || /^[ \t]*$/ { next }
/^[ \t]*\[.*\][ \t]*$/ {
	sec = $0; sub(/^[ \t]*\[/, "", sec); sub(/\][ \t]*$/, "", sec)
	if (sec == "ODBC") sec = ""
	else if (inst) put("odbcinst.ini/odbc drivers", sec, "Installed")
	else { key = "odbc.ini/" tolower(sec); vals[key] = vals[key]; dsns[++n] = sec }
	next
}
sec != "" && !inst && index($0, "=") {
	name = substr($0, 1, index($0, "=") - 1); value = substr($0, index($0, "=") + 1)
	gsub(/^[ \t]+|[ \t]+$/, "", name); gsub(/^[ \t]+|[ \t]+$/, "", value)
	put("odbc.ini/" tolower(sec), name, value)
	if (name == "Driver") dsn[sec] = value
}
END {
	for (i = 1; i <= n; i++) put("odbc.ini/odbc data sources", dsns[i], dsn[dsns[i]])
	for (key in vals) {
		system("mkdir -p \"" reg "/" key "\"")
		printf "<values>\n%s</values>\n", vals[key] > (reg "/" key "/values.xml")
	}
}' /etc/odbc.ini /etc/odbcinst.ini
