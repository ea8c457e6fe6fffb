#!/bin/sh
# Stand-in for the DMS's installer. Registers the DMS stand-in (out/DMSAPI.dll, file version
# 6.0.4) in Mono's registry (~/.mono/registry) as the DMS program (HKCU\Software\Selrirex\DMS,
# Program), makes a sample database and records it as the one last opened
# (HKCU\Software\Lacerte\DMS\ProgramOptions, LastDataLocation).
# Usage: install-dms.sh [database folder]      (default: ~/DMSData)
#        install-dms.sh --uninstall            (removes both registry values; the database stays)
set -e
OUT="$(cd "$(dirname "$0")/../.." && pwd)/out"
if [ "$1" = "--uninstall" ]; then
  csharp -e 'using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Selrirex\DMS", true)) if (k != null) k.DeleteValue("Program", false);
using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Lacerte\DMS\ProgramOptions", true)) if (k != null) k.DeleteValue("LastDataLocation", false);'
  echo "DMS stand-in uninstalled."
  exit 0
fi
[ -f "$OUT/DMSAPI.dll" ] || { echo "Build it first: dotnet build stubs/DMSAPI/DMSAPI.csproj" >&2; exit 1; }
mkdir -p "${1:-$HOME/DMSData}"
DB="$(cd "${1:-$HOME/DMSData}" && pwd)"
touch "$DB/DATA01A.DAT"
if [ ! -d "$DB/Sample Client" ]; then
  mkdir -p "$DB/Sample Client/Document eSort"
  printf 'Client_ID=SAMPLE\nTax_ID=000-00-0001\nImport_ID={SAMPLE}\nDisplayName=Sample Client\n' > "$DB/Sample Client/FOLDER.DMS"
  printf 'A document of the DMS stand-in sample database.\n' > "$DB/Sample Client/Welcome.txt"
fi
DMS_PROGRAM="$OUT/DMSAPI.dll" DMS_DATA="$DB" csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Selrirex\DMS", "Program", System.Environment.GetEnvironmentVariable("DMS_PROGRAM"));
Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Lacerte\DMS\ProgramOptions", "LastDataLocation", System.Environment.GetEnvironmentVariable("DMS_DATA"));'
echo "DMS stand-in installed: program $OUT/DMSAPI.dll, database $DB"
