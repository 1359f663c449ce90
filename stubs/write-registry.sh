#!/usr/bin/env bash
# Stand-in for the installers' part: writes the registry values the program reads into Mono's
# registry folder (the one MONO_REGISTRY_PATH names when the program runs).
# Usage: write-registry.sh <registry folder> <EnterpriseServerFolder> [DebugLevel] [KeepLogs] [UpdateDashboardFiles]
set -euo pipefail
registry=$1
server_folder=$2
debug_level=${3:-3}
keep_logs=${4:-15}
update_dashboard_files=${5:-false}

xml_text() { sed -e 's/&/\&amp;/g' -e 's/</\&lt;/g' -e 's/>/\&gt;/g' <<<"$1"; }

# Mono keeps LocalMachine keys as lower-case folders, each with its values in values.xml.
server_key="$registry/LocalMachine/software/bigfix/enterprise server"
plugin_key="$server_key/applications/bigfixmesync"
mkdir -p "$plugin_key"
cat > "$server_key/values.xml" <<XML
<values>
<value name="EnterpriseServerFolder" type="string">$(xml_text "$server_folder")</value>
</values>
XML
cat > "$plugin_key/values.xml" <<XML
<values>
<value name="DebugLevel" type="string">$(xml_text "$debug_level")</value>
<value name="KeepLogs" type="string">$(xml_text "$keep_logs")</value>
<value name="UpdateDashboardFiles" type="string">$(xml_text "$update_dashboard_files")</value>
</values>
XML
