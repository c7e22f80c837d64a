#!/usr/bin/env bash
# Builds the project and starts it.
set -eu
cd "$(dirname "$0")"
mkdir -p run
dotnet build WebWatchBot.slnx -nologo -v q > run/build.log 2>&1 || { grep error run/build.log | sort -u; exit 1; }
# The launchers: each starts its program (the stand-ins in stubs/) from its own folder.
(cd WWBGuiBootstrap/bin/Debug/net48 && mono WWBGuiBootstrap.exe)
(cd WWBUpgradeBootstrap/bin/Debug/net48 && mono WWBUpgradeBootstrap.exe)
echo "WWBUpgradeBootstrap log:"
cat "WWBUpgradeBootstrap/bin/Debug/net48/c:\\ProgramData\\MiraTec\\/Ex.WWBUpgradeBootstrap.log.txt"
