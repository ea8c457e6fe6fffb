#!/bin/sh
# Stand-in for the Flash Player ActiveX installer. Records the player stand-in
# (out/AxShockwaveFlashObjects.dll) in Mono's registry where OBIR's FlashInstaller looks:
# HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Adobe Flash Player ActiveX, VersionMajor
# (a DWORD, as installers write it).
# Usage: install-flash.sh                (as the user that runs OBIR; HKLM is /etc/mono/registry)
#        install-flash.sh --uninstall    (removes the key: OBIR then asks for the player)
set -e
OUT="$(cd "$(dirname "$0")/../.." && pwd)/out"
KEY='SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Adobe Flash Player ActiveX'
if [ "$1" = "--uninstall" ]; then
  FLASH_KEY="$KEY" csharp -e 'Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(System.Environment.GetEnvironmentVariable("FLASH_KEY"), false);'
  echo "Flash player stand-in uninstalled."
  exit 0
fi
[ -f "$OUT/AxShockwaveFlashObjects.dll" ] || { echo "Build it first: dotnet build stubs/AxShockwaveFlashObjects/AxShockwaveFlashObjects.csproj" >&2; exit 1; }
FLASH_KEY="$KEY" FLASH_DIR="$OUT" csharp -e 'using (var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(System.Environment.GetEnvironmentVariable("FLASH_KEY"))) {
  k.SetValue("DisplayName", "Adobe Flash Player ActiveX (stand-in)");
  k.SetValue("DisplayVersion", "10.0.0.0");
  k.SetValue("VersionMajor", 10, Microsoft.Win32.RegistryValueKind.DWord);
  k.SetValue("InstallLocation", System.Environment.GetEnvironmentVariable("FLASH_DIR")); }'
echo "Flash player stand-in installed: $OUT/AxShockwaveFlashObjects.dll"
